using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Net.Cache;

using Newtonsoft.Json.Linq;
using VELSAFEN.Net;
using VELSAFEN.IBAN.Konverter;
using VELSAFEN.Bank.Transaction;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// Commerzbank website scraper
    /// </summary>
    public partial class CommerzbankScraper : BACWebScraper
    {
        /// <summary>
        /// Login page address, decoded once during type initialization. A failure in Decrypt here
        /// makes every later use of the class throw TypeInitializationException.
        /// </summary>
        static readonly String URL_LOGIN = StringLookup.Lookup.Decrypt(41032);
        /// <summary>
        /// Referrer value sent with requests, kept apart from the login address so the two can
        /// change independently.
        /// </summary>
        static readonly String ReferrerUrl = StringLookup.Lookup.Decrypt(41112);
        /// <summary>
        /// Root address that relative links found in the pages are resolved against.
        /// </summary>
        static readonly String BaseUri = StringLookup.Lookup.Decrypt(41208);

        /// <summary>
        /// Holds space, tab, carriage return and line feed only, for use with String.Trim. Trim
        /// removes these characters from both ends and leaves inner whitespace untouched, so an
        /// embedded line break inside a value survives.
        /// </summary>
        private static readonly Char[] COMMA_TRIM = new Char[] { ' ', '\t', '\r', '\n' };

        /// <summary>
        /// Built once and shared by all instances, which is fine for reading because Regex matching
        /// is thread-safe. No RegexOptions are given, so matching is case-sensitive and
        /// culture-default, and the pattern is interpreted, not compiled.
        /// </summary>
        private static readonly Regex m_IBANRegex = new Regex(StringLookup.Lookup.Decrypt(41306));
        /// <summary>
        /// Pattern for TAN list entries. Same construction rules as the IBAN pattern: shared,
        /// case-sensitive, no options.
        /// </summary>
        private static readonly Regex m_TANRegex = new Regex(StringLookup.Lookup.Decrypt(41408));
        /// <summary>
        /// A second IBAN pattern, kept separate from m_IBANRegex because it is decoded from a
        /// different entry, so the two may match different text. Check which one a caller uses
        /// before changing either.
        /// </summary>
        private static readonly Regex ibanPattern = new Regex(StringLookup.Lookup.Decrypt(41422));

        /// <summary>
        /// Maps each booking text code from the site to a numeric transaction code and a category
        /// string. Lookups use the default ordinal, case-sensitive string comparer, so a key must
        /// match the site's text exactly, including case and spacing. Every key and category is
        /// decoded once, when the type is first used. If two entries decode to the same key, the
        /// initializer throws and the whole class fails with a TypeInitializationException, so any
        /// added entry must decode to a new key. The numeric codes rise through the list with gaps.
        /// A Dictionary does not keep insertion order, so nothing should rely on the order of
        /// entries. The field is static and not readonly, and a Dictionary is not safe for
        /// concurrent writes, so it should only be read once initialized. Several numeric codes
        /// share a category, for example 1, 2, 3, 11 and 70 all reuse the same category string.
        /// </summary>
        private static Dictionary<String, SessionKey> transactionTypes = new Dictionary<string, SessionKey>()
        {
            { StringLookup.Lookup.Decrypt(41460), new SessionKey(1, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(41490), new SessionKey(2, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(41516), new SessionKey(3, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(41548), new SessionKey(4, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(41574), new SessionKey(5, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(41622), new SessionKey(8, StringLookup.Lookup.Decrypt(27720)) },
            { StringLookup.Lookup.Decrypt(41670), new SessionKey(9, StringLookup.Lookup.Decrypt(41726)) },
            { StringLookup.Lookup.Decrypt(41738), new SessionKey(11, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(41762), new SessionKey(13, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(41812), new SessionKey(14, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(41866), new SessionKey(17, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(41918), new SessionKey(18, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(41974), new SessionKey(19, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42024), new SessionKey(20, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42068), new SessionKey(51, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42118), new SessionKey(52, StringLookup.Lookup.Decrypt(27720)) },
            { StringLookup.Lookup.Decrypt(42168), new SessionKey(53, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42224), new SessionKey(54, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(42278), new SessionKey(56, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42338), new SessionKey(58, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42394), new SessionKey(59, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42452), new SessionKey(63, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42506), new SessionKey(67, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42560), new SessionKey(68, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42610), new SessionKey(69, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(42662), new SessionKey(70, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(42700), new SessionKey(71, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(42748), new SessionKey(72, StringLookup.Lookup.Decrypt(42788)) },
            { StringLookup.Lookup.Decrypt(42800), new SessionKey(73, StringLookup.Lookup.Decrypt(42788)) },
            { StringLookup.Lookup.Decrypt(42818), new SessionKey(75, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(42842), new SessionKey(79, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(42860), new SessionKey(80, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(42876), new SessionKey(82, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(42900), new SessionKey(83, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(42924), new SessionKey(84, StringLookup.Lookup.Decrypt(42970)) },
            { StringLookup.Lookup.Decrypt(42982), new SessionKey(87, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(43042), new SessionKey(88, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(43106), new SessionKey(91, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(43162), new SessionKey(92, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(43216), new SessionKey(93, StringLookup.Lookup.Decrypt(42788)) },
            { StringLookup.Lookup.Decrypt(43250), new SessionKey(103, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(43276), new SessionKey(104, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(43328), new SessionKey(105, StringLookup.Lookup.Decrypt(42970)) },
            { StringLookup.Lookup.Decrypt(43382), new SessionKey(106, StringLookup.Lookup.Decrypt(42970)) },
            { StringLookup.Lookup.Decrypt(43426), new SessionKey(107, StringLookup.Lookup.Decrypt(42970)) },
            { StringLookup.Lookup.Decrypt(43482), new SessionKey(108, StringLookup.Lookup.Decrypt(41726)) },
            { StringLookup.Lookup.Decrypt(43538), new SessionKey(109, StringLookup.Lookup.Decrypt(41726)) },
            { StringLookup.Lookup.Decrypt(43596), new SessionKey(110, StringLookup.Lookup.Decrypt(41726)) },
            { StringLookup.Lookup.Decrypt(43644), new SessionKey(111, StringLookup.Lookup.Decrypt(41726)) },
            { StringLookup.Lookup.Decrypt(43698), new SessionKey(112, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(43768), new SessionKey(116, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(43824), new SessionKey(119, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(43880), new SessionKey(122, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(43932), new SessionKey(152, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(43986), new SessionKey(153, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44040), new SessionKey(154, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(44090), new SessionKey(155, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(44140), new SessionKey(156, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44194), new SessionKey(159, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44238), new SessionKey(166, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44296), new SessionKey(167, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44358), new SessionKey(169, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44416), new SessionKey(171, StringLookup.Lookup.Decrypt(42970)) },
            { StringLookup.Lookup.Decrypt(44474), new SessionKey(174, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44530), new SessionKey(177, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44572), new SessionKey(181, StringLookup.Lookup.Decrypt(41726)) },
            { StringLookup.Lookup.Decrypt(44630), new SessionKey(182, StringLookup.Lookup.Decrypt(41726)) },
            { StringLookup.Lookup.Decrypt(44678), new SessionKey(184, StringLookup.Lookup.Decrypt(41726)) },
            { StringLookup.Lookup.Decrypt(44736), new SessionKey(191, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44780), new SessionKey(192, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44836), new SessionKey(193, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(44882), new SessionKey(194, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(44928), new SessionKey(195, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(44972), new SessionKey(196, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(45026), new SessionKey(198, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(45072), new SessionKey(199, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(45118), new SessionKey(209, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(45158), new SessionKey(210, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(45212), new SessionKey(211, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(45262), new SessionKey(214, StringLookup.Lookup.Decrypt(45320)) },
            { StringLookup.Lookup.Decrypt(45332), new SessionKey(215, StringLookup.Lookup.Decrypt(45320)) },
            { StringLookup.Lookup.Decrypt(45390), new SessionKey(216, StringLookup.Lookup.Decrypt(42788)) },
            { StringLookup.Lookup.Decrypt(45442), new SessionKey(217, StringLookup.Lookup.Decrypt(42788)) },
            { StringLookup.Lookup.Decrypt(45494), new SessionKey(218, StringLookup.Lookup.Decrypt(45320)) },
            { StringLookup.Lookup.Decrypt(45532), new SessionKey(219, StringLookup.Lookup.Decrypt(45320)) },
            { StringLookup.Lookup.Decrypt(45570), new SessionKey(220, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(45622), new SessionKey(222, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(45676), new SessionKey(224, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(45706), new SessionKey(225, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(45738), new SessionKey(302, StringLookup.Lookup.Decrypt(45778)) },
            { StringLookup.Lookup.Decrypt(45790), new SessionKey(303, StringLookup.Lookup.Decrypt(45810)) },
            { StringLookup.Lookup.Decrypt(45822), new SessionKey(311, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(45856), new SessionKey(321, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(45888), new SessionKey(330, StringLookup.Lookup.Decrypt(45778)) },
            { StringLookup.Lookup.Decrypt(45942), new SessionKey(340, StringLookup.Lookup.Decrypt(45810)) },
            { StringLookup.Lookup.Decrypt(45996), new SessionKey(399, StringLookup.Lookup.Decrypt(41726)) },
            { StringLookup.Lookup.Decrypt(46052), new SessionKey(401, StringLookup.Lookup.Decrypt(46080)) },
            { StringLookup.Lookup.Decrypt(46092), new SessionKey(404, StringLookup.Lookup.Decrypt(27708)) },
            { StringLookup.Lookup.Decrypt(46122), new SessionKey(601, StringLookup.Lookup.Decrypt(42970)) },
            { StringLookup.Lookup.Decrypt(46182), new SessionKey(607, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(46242), new SessionKey(801, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(46268), new SessionKey(802, StringLookup.Lookup.Decrypt(46292)) },
            { StringLookup.Lookup.Decrypt(46304), new SessionKey(803, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(46338), new SessionKey(805, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(46360), new SessionKey(806, StringLookup.Lookup.Decrypt(46292)) },
            { StringLookup.Lookup.Decrypt(46408), new SessionKey(808, StringLookup.Lookup.Decrypt(46430)) },
            { StringLookup.Lookup.Decrypt(46442), new SessionKey(809, StringLookup.Lookup.Decrypt(46430)) },
            { StringLookup.Lookup.Decrypt(46468), new SessionKey(814, StringLookup.Lookup.Decrypt(27696)) },
            { StringLookup.Lookup.Decrypt(46484), new SessionKey(815, StringLookup.Lookup.Decrypt(27696)) },
            { StringLookup.Lookup.Decrypt(46530), new SessionKey(817, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(46566), new SessionKey(820, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(46588), new SessionKey(821, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(46606), new SessionKey(823, StringLookup.Lookup.Decrypt(27672)) },
            { StringLookup.Lookup.Decrypt(46626), new SessionKey(827, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(46664), new SessionKey(828, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(46686), new SessionKey(830, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(46700), new SessionKey(831, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(46730), new SessionKey(833, StringLookup.Lookup.Decrypt(46786)) },
            { StringLookup.Lookup.Decrypt(46798), new SessionKey(835, StringLookup.Lookup.Decrypt(27684)) },
            { StringLookup.Lookup.Decrypt(46850), new SessionKey(899, StringLookup.Lookup.Decrypt(41726)) }
        };
    }
}
