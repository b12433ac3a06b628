/// <summary>
/// Order matters: each value is an index into CustomSoundManager.sounds.
/// </summary>
public enum CustomSoundEntry { RUBY_COLLECT };
