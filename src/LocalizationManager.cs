/*
 * Static lookup of short month names and locale codes, keyed by SystemLanguage. init_static must
 * run before either getter, because it creates the Hashtables the getters index. It builds
 * languagesMaps and localesMaps, sets currentLanguage from Application.systemLanguage (falling
 * back to English when that language has no languagesMaps key), and then fills the month tables.
 * Several languages share one month table, while each keeps its own locale code.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class LocalizationManager
	{
		
		[NonSerialized]
		public static Hashtable languagesMaps;
		
		[NonSerialized]
		public static Hashtable languageEnglish;
		
		[NonSerialized]
		public static Hashtable languageItalian;
		
		[NonSerialized]
		public static Hashtable languageGerman;
		
		[NonSerialized]
		public static Hashtable languagePortuguese;
		
		[NonSerialized]
		public static Hashtable languageSpanish;
		
		[NonSerialized]
		public static Hashtable languageFrench;
		
		[NonSerialized]
		public static Hashtable languageFinnish;
		
		[NonSerialized]
		public static Hashtable languageArabic;
		
		[NonSerialized]
		public static Hashtable languageChinese;
		
		[NonSerialized]
		public static Hashtable languageRussian;
		
		[NonSerialized]
		public static Hashtable languageBelarusian;
		
		[NonSerialized]
		public static SystemLanguage currentLanguage;
		
		[NonSerialized]
		public static Hashtable localesMaps;
		
		[Boo.Lang.DuckTyped]
		public static object getMonthString(int month)
		{
			// The month is an int key from 1 to 12; 0, 13 or any other absent key makes the
			// Hashtable indexer return null.
			Hashtable table = languagesMaps[currentLanguage] as Hashtable;
			return table[month];
		}
		
		[Boo.Lang.DuckTyped]
		public static object getCurrentLocaleCodeString()
		{
			// Follows the language chosen in init_static, so Ukrainian returns uk even though its
			// month names come from the Russian table.
			return localesMaps[currentLanguage];
		}
		public static void init_static()
		{
			languagesMaps = new Hashtable();
			languageEnglish = new Hashtable();
			languagesMaps[SystemLanguage.English] = languageEnglish;
			languageItalian = new Hashtable();
			languagesMaps[SystemLanguage.Italian] = languageItalian;
			languageGerman = new Hashtable();
			languagesMaps[SystemLanguage.German] = languageGerman;
			languagePortuguese = new Hashtable();
			languagesMaps[SystemLanguage.Portuguese] = languagePortuguese;
			languageSpanish = new Hashtable();
			languagesMaps[SystemLanguage.Spanish] = languageSpanish;
			languageFrench = new Hashtable();
			languagesMaps[SystemLanguage.French] = languageFrench;
			languageRussian = new Hashtable();
			languagesMaps[SystemLanguage.Russian] = languageRussian;
			languageBelarusian = new Hashtable();
			languagesMaps[SystemLanguage.Belarusian] = languageBelarusian;
			// Unknown, Finnish, Arabic and Chinese reuse the English table and Ukrainian reuses
			// the Russian one. These languages therefore pass the support check below but get
			// English or Russian month names.
			languagesMaps[SystemLanguage.Unknown] = languageEnglish;
			languagesMaps[SystemLanguage.Finnish] = languageEnglish;
			languagesMaps[SystemLanguage.Arabic] = languageEnglish;
			languagesMaps[SystemLanguage.Chinese] = languageEnglish;
			languagesMaps[SystemLanguage.Ukrainian] = languageRussian;
			// Codes stay language-specific even where the month table is borrowed: Finnish gets fi
			// with English month names.
			localesMaps = new Hashtable();
			localesMaps[SystemLanguage.English] = (System.Object) "en";
			localesMaps[SystemLanguage.Italian] = (System.Object) "it";
			localesMaps[SystemLanguage.German] = (System.Object) "de";
			localesMaps[SystemLanguage.Portuguese] = (System.Object) "pt";
			localesMaps[SystemLanguage.Spanish] = (System.Object) "es";
			localesMaps[SystemLanguage.French] = (System.Object) "fr";
			localesMaps[SystemLanguage.Finnish] = (System.Object) "fi";
			localesMaps[SystemLanguage.Arabic] = (System.Object) "ar";
			localesMaps[SystemLanguage.Chinese] = (System.Object) "zh";
			localesMaps[SystemLanguage.Russian] = (System.Object) "ru";
			localesMaps[SystemLanguage.Unknown] = (System.Object) "en";
			localesMaps[SystemLanguage.Belarusian] = (System.Object) "be";
			localesMaps[SystemLanguage.Ukrainian] = (System.Object) "uk";
			// Support is decided by languagesMaps alone. Every key it holds also has an entry in
			// localesMaps, and so does the English fallback, so both getters find an entry for
			// whichever currentLanguage is chosen here.
			if (!languagesMaps.ContainsKey(Application.systemLanguage))
			{
				Debug.Log((System.Object) "WARNING: language not supported, using English.");
				// English is forced so that later lookups with currentLanguage still hit populated
				// entries.
				currentLanguage = SystemLanguage.English;
			}
			else
			{
				Debug.Log((System.Object) RuntimeServices.op_Addition((System.String) "DEBUG: language in use: ", Application.systemLanguage.ToString()));
				currentLanguage = Application.systemLanguage;
			}
			// The month tables are filled after the language choice, but they are the same
			// Hashtable objects already stored in languagesMaps, so every alias sees these
			// entries. The strings vary in length and form, with some full names and some
			// abbreviations, so callers cannot assume a fixed width.
			languageEnglish[1] = (System.Object) "Jan";
			languageEnglish[2] = (System.Object) "Feb";
			languageEnglish[3] = (System.Object) "Mar";
			languageEnglish[4] = (System.Object) "Apr";
			languageEnglish[5] = (System.Object) "May";
			languageEnglish[6] = (System.Object) "June";
			languageEnglish[7] = (System.Object) "July";
			languageEnglish[8] = (System.Object) "Aug";
			languageEnglish[9] = (System.Object) "Sept";
			languageEnglish[10] = (System.Object) "Oct";
			languageEnglish[11] = (System.Object) "Nov";
			languageEnglish[12] = (System.Object) "Dec";
			languageItalian[1] = (System.Object) "Gen";
			languageItalian[2] = (System.Object) "Feb";
			languageItalian[3] = (System.Object) "Mar";
			languageItalian[4] = (System.Object) "Apr";
			languageItalian[5] = (System.Object) "Mag";
			languageItalian[6] = (System.Object) "Giu";
			languageItalian[7] = (System.Object) "Lug";
			languageItalian[8] = (System.Object) "Ago";
			languageItalian[9] = (System.Object) "Set";
			languageItalian[10] = (System.Object) "Ott";
			languageItalian[11] = (System.Object) "Nov";
			languageItalian[12] = (System.Object) "Dic";
			languageGerman[1] = (System.Object) "Jän";
			languageGerman[2] = (System.Object) "Feb";
			languageGerman[3] = (System.Object) "März";
			languageGerman[4] = (System.Object) "Apr";
			languageGerman[5] = (System.Object) "Mai";
			languageGerman[6] = (System.Object) "Juni";
			languageGerman[7] = (System.Object) "Juli";
			languageGerman[8] = (System.Object) "Aug";
			languageGerman[9] = (System.Object) "Sept";
			languageGerman[10] = (System.Object) "Okt";
			languageGerman[11] = (System.Object) "Nov";
			languageGerman[12] = (System.Object) "Dez";
			languagePortuguese[1] = (System.Object) "Jan";
			languagePortuguese[2] = (System.Object) "Fev";
			languagePortuguese[3] = (System.Object) "Março";
			languagePortuguese[4] = (System.Object) "Abril";
			languagePortuguese[5] = (System.Object) "Maio";
			languagePortuguese[6] = (System.Object) "Junho";
			languagePortuguese[7] = (System.Object) "Julho";
			languagePortuguese[8] = (System.Object) "Agosto";
			languagePortuguese[9] = (System.Object) "Set";
			languagePortuguese[10] = (System.Object) "Out";
			languagePortuguese[11] = (System.Object) "Nov";
			languagePortuguese[12] = (System.Object) "Dez";
			languageSpanish[1] = (System.Object) "Enero";
			languageSpanish[2] = (System.Object) "Feb";
			languageSpanish[3] = (System.Object) "Marzo";
			languageSpanish[4] = (System.Object) "Abr";
			languageSpanish[5] = (System.Object) "Mayo";
			languageSpanish[6] = (System.Object) "Jun";
			languageSpanish[7] = (System.Object) "Jul";
			languageSpanish[8] = (System.Object) "Agosto";
			languageSpanish[9] = (System.Object) "Set";
			languageSpanish[10] = (System.Object) "Oct";
			languageSpanish[11] = (System.Object) "Nov";
			languageSpanish[12] = (System.Object) "Dic";
			languageFrench[1] = (System.Object) "Janv";
			languageFrench[2] = (System.Object) "Févr";
			languageFrench[3] = (System.Object) "Mars";
			languageFrench[4] = (System.Object) "Avril";
			languageFrench[5] = (System.Object) "Mai";
			languageFrench[6] = (System.Object) "Juin";
			languageFrench[7] = (System.Object) "Juil";
			languageFrench[8] = (System.Object) "Août";
			languageFrench[9] = (System.Object) "Sept";
			languageFrench[10] = (System.Object) "Oct";
			languageFrench[11] = (System.Object) "Nov";
			languageFrench[12] = (System.Object) "Déc";
			languageRussian[1] = (System.Object) "Янв";
			languageRussian[2] = (System.Object) "Февр";
			languageRussian[3] = (System.Object) "Март";
			languageRussian[4] = (System.Object) "Апр";
			languageRussian[5] = (System.Object) "Май";
			languageRussian[6] = (System.Object) "Июнь";
			languageRussian[7] = (System.Object) "Июль";
			languageRussian[8] = (System.Object) "Авг";
			languageRussian[9] = (System.Object) "Сент";
			languageRussian[10] = (System.Object) "Окт";
			languageRussian[11] = (System.Object) "Ноябрь";
			languageRussian[12] = (System.Object) "Дек";
			languageBelarusian[1] = (System.Object) "Студз";
			languageBelarusian[2] = (System.Object) "Люты";
			languageBelarusian[3] = (System.Object) "Сак";
			languageBelarusian[4] = (System.Object) "Крас";
			languageBelarusian[5] = (System.Object) "Трав";
			languageBelarusian[6] = (System.Object) "Чэрв";
			languageBelarusian[7] = (System.Object) "Лiп";
			languageBelarusian[8] = (System.Object) "Жнiв";
			languageBelarusian[9] = (System.Object) "Верас";
			languageBelarusian[10] = (System.Object) "Кастр";
			languageBelarusian[11] = (System.Object) "Лiст";
			languageBelarusian[12] = (System.Object) "Снеж";
		}
		
		public virtual void Start()
		{
		}
		
		public virtual void Update()
		{
		}
		
		public virtual void Main()
		{
		}
	}
