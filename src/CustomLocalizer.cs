/*
 * Holds a per-language table of UI strings and the text fields that show them. Fields are flushed
 * as soon as they register. Init picks a language from a locale string and flushes every
 * registered field. Because of this, fields that register before or after Init both end up showing
 * the chosen language.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomLocalizer : MonoBehaviour {

	/// <summary>
	/// The order matters. Each value before NOT_SET is the column index into every row of data, so
	/// EN is 0 and PT_BR is 5. NOT_SET (6) has no column.
	/// </summary>
	public enum Language { EN, FR, RU, CN, PT, PT_BR, NOT_SET };

	private List<CustomLocalizedField> fields = new List<CustomLocalizedField>();
	/// <summary>
	/// Every row has exactly six entries, in enum order EN, FR, RU, CN, PT, PT_BR. Adding a
	/// language means adding a column to every row and a new enum value placed before NOT_SET.
	/// </summary>
	private Dictionary<string, string[]> data = new Dictionary<string, string[]> () 
	{
		{ "best"				, new string[] { "BEST"		, "Meilleur"						, "РЕКОРД"				, "纪录"				, "Melhor"						, "Melhor"} },
		{ "new_best"			, new string[] { "NEW RECORD"	, "Nouveau record"					, "НОВЫЙ РЕКОРД"		, "新的纪录"				, "Novo melhor"					, "Novo melhor"} },
		{ "how_to_play"			, new string[] { "TOUCH & DRAG\nTO CONTROL","TOUCHEZ & GLISSEZ\nLA BALLE", "Води пальцем\nчтобы управлять"	, "点击&拖拽来控制"	, "TOCA E ARRASTA\nPARA JOGAR"	, "TOQUE E ARRASTE\nPARA JOGAR"} },
		{ "free_gift"			, new string[] { "FREE GIFT"	, "Gratuit"							, "ПОДАРОК"				, "免费礼物"			, "grátis"						, "grátis"} },
		{ "rate_us"				, new string[] { "RATE US"		, "Note le jeu"						, "ОЦЕНИ ИГРУ"			, "给我们评个分吧!"	, "Avalia-nos"					, "Avalie a gente"} },
		{ "earn"				, new string[] { "FREE"			, "Gagner"							, "ПОЛУЧИ"				, "获得"				, "Ganha"						, "Ganhe"} },
		{ "one_more"			, new string[] { "One more!"	, "Encore !"						, "ЕЩЕ ОДИН!"			, "再来一个!"			, "MAIS UM!"					, "MAIS UM!"} },
		{ "new_ball"			, new string[] { "NEW BALL"		, "Nouvelle\nBalle"					, "НОВЫЙ\nШАРИК"		, "新球"				, "nova bola"					, "nova bola"} },
		{ "random"				, new string[] { "RANDOM"		, "Au hasard"						, "СЛУЧАЙН."			, "随机"				, "aleatório"					, "aleatório"} },
		{ "download_floors"		, new string[] { "DOWNLOAD\nFLOORS"	, "TELECHARGEZ\nFLOORS"			, "СКАЧАЙ\nFLOORS"		, "下载\nFLOORS"	, "DESCARREGA\nFLOORS"			, "BAIXE\nFLOORS"} },
		{ "share1"				, new string[] { "OMG! I made"	, "OMG! J'ai fait"					, "ЕЕЕ РОК! У меня"		, "棒呆了！我在"		, "OMG! Eu fiz"					, "OMG! Eu fiz"} },
		{ "share2"				, new string[] { "hops in"		, "hops dans"						, "очков в игре"		, "里创造了"			, "saltos no"					, "saltos no"} },
		{ "share3"				, new string[] { "! Can you beat my score ?","! Peux-tu me battre ?", "! Сможешь больше ?"		, "次跳跃！你敢挑战我吗？", "! Consegues fazer melhor?", "! Consegue fazer melhor?"} },
		{ "new_word"			, new string[] { "New word"		, "NOUVEAU\nMOT"					, "Новое\nслово"		, "新词"				, "NOVA\nPALAVRA"				, "NOVA\nPALAVRA"} },
		{ "get_it_now"			, new string[] { "unlock it\nnow!", "DÉBLOQUER!"					, "открыть\nсейчас!"	, "现在就解锁!"		, "DESBLOQUEIA\nAGORA!"			, "DESBLOQUEIE\nAGORA!"} },
		{ "no_thanks"			, new string[] { "no\nthanks"	, "NON\nMERCI"						, "нет\nспасибо"		, "不了谢谢"			, "NÃO\nOBRIGADO"				, "NÃO\nOBRIGADO"} },
		{ "words_collected"		, new string[] { "words collected"	, "MOTS COLLECTÉS"				, "слов собрано"		, "已收集词语"			, "PALAVRAS COLECCIONADAS"		, "PALAVRAS COLECIONADAS"} },
		{ "new_color"			, new string[] { "new color!"	, "NOUVELLE\nCOULEUR!"				, "новый цвет!"			, "新颜色!"			, "COR NOVA!"					, "COR NOVA!"} },
		{ "words"				, new string[] { "words"		, "MOTS"							, "слов"				, "词语"				, "PALAVRAS"					, "PALAVRAS"} },
	};

	private Language currentLang = Language.NOT_SET;
	public Font fallbackFont;

	public Language GetLang() {
		return currentLang;
	}

	/// <summary>
	/// Any locale not matched below falls back to EN. For example "pt-BR" and "pt_BR" give PT_BR,
	/// "pt-PT" gives PT and "de-DE" gives EN.
	/// </summary>
	public void Init(string locale) {
		Language lang = Language.EN;
		// Only the first two characters pick the language, so "fr-CA" gives FR and "zh_CN" gives
		// CN. A locale shorter than two characters throws here.
		string language = locale.Substring(0, 2);
		if (language == "fr") {
			lang = Language.FR;
		}
		if (language == "ru") {
			lang = Language.RU;
		}
		if (language == "zh") {
			lang = Language.CN;
		}
		if (language == "pt") {
			// "pt-BR", or "pt_BR" as Java's Locale.toString writes it, selects PT_BR.
			lang = locale.Replace ('_', '-') == "pt-BR" ? Language.PT_BR : Language.PT;
		}

		currentLang = lang;
		FlushAll ();
	}

	private void FlushAll() {
		foreach (CustomLocalizedField field in fields) {
			field.Flush(currentLang);
		}
	}

	/// <summary>
	/// Flushing on registration covers fields whose Start runs after Init. While the language is
	/// still NOT_SET, the field ignores the flush.
	/// </summary>
	public void RegisterField(CustomLocalizedField field) {
		fields.Add (field);
		field.Flush (currentLang);
	}

	public string GetLocalizedString(string key) {
		// An unknown key throws KeyNotFoundException. With the language NOT_SET the index would be
		// 6, which is past the end of every row.
		return data [key] [(int)currentLang];
	}
}
