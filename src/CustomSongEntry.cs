/// <summary>
/// Order matters: each value is an index into CustomSoundManager's songs.
/// </summary>
public enum CustomSongEntry { SCALE, TWINKLE_TWINKLE, JINGLE_BELLS, HAPPY_BIRTHDAY, AMAZING_GRACE };
