/*
 * Declares a partial class that implements the non-generic IComparer, so an instance can be passed
 * to non-generic sorts such as ArrayList.Sort or Array.Sort. This part holds one integer field for
 * the language plus a long list of private int constants naming code points, grouped by script.
 * The groups are control codes, ASCII and Latin-1 punctuation, accented Latin letters, Greek,
 * plain ASCII letters and digits, Hebrew, Arabic and Cyrillic. After them come range bounds and
 * offsets for Japanese kana and Chinese ideograph sorting. Every value except languageId is a
 * compile-time const, so only that field varies between instances.
 */
using System;
using System.Collections;

namespace Tetra.Packet.Extension {
    public partial class ListCompareUnicode : IComparer {
        /**
         * normal characters with unicode order and upper, lower case order
         */
        private int languageId;
        /// <summary>
        /// Each const is substituted at its use sites and adds no per-instance storage. The field
        /// languageId above is therefore the only state an instance carries, and it stays 0 until
        /// something assigns it.
        /// </summary>
        private const int UNICODE_NULL = 0x00;
        private const int UNICODE_BACKSPACE = 0x08;
        private const int UNICODE_HORIZONTAL_TABULATION = 0x09;
        /// <summary>
        /// UNICODE_HALF_SPACE holds 0xF085, which lies in the Unicode Private Use Area
        /// (0xE000–0xF8FF). No standard character has this value, so its meaning comes only from
        /// whatever produces and reads it.
        /// </summary>
        private const int UNICODE_HALF_SPACE = 0xF085;
        /// <summary>
        /// The printable ASCII punctuation from space to slash occupies 0x20–0x2F without a gap. A
        /// plain numeric comparison of any two of these constants therefore matches their
        /// declaration order.
        /// </summary>
        private const int UNICODE_SPACE = 0x0020;
        private const int UNICODE_EXCLAMATION_MARK = 0x0021;
        private const int UNICODE_QUOTATION_MARK = 0x0022;
        private const int UNICODE_NUMBER_SIGN = 0x0023;
        private const int UNICODE_DOLLAR_SIGN = 0x0024;
        private const int UNICODE_PERCENT_SIGN = 0x0025;
        private const int UNICODE_AMPERSAND = 0x0026;
        private const int UNICODE_APOSTROPHE = 0x0027;
        private const int UNICODE_LEFT_PARENTHESIS = 0x0028;
        private const int UNICODE_RIGHT_PARENTHESIS = 0x0029;
        private const int UNICODE_ASTERISK = 0x002a;
        private const int UNICODE_PLUS_SIGN = 0x002b;
        private const int UNICODE_COMMA = 0x002c;
        private const int UNICODE_HYPHEN_MINUS = 0x002d;
        /// <summary>
        /// UNICODE_MINUS and UNICODE_HYPHEN_MINUS both hold 0x2D. They are two names for one code
        /// point, so a character that matches one always matches the other.
        /// </summary>
        private const int UNICODE_MINUS = 0x002d;
        private const int UNICODE_PERIOD = 0x002e;
        private const int UNICODE_SLASH = 0x002f;
        /// <summary>
        /// Colon through question mark (0x3A–0x3F) come right after digit nine (0x39). These six
        /// signs fill the gap between the digits and commercial at.
        /// </summary>
        private const int UNICODE_COLON = 0x003a;
        private const int UNICODE_SEMICOLON = 0x003b;
        private const int UNICODE_LESS_THAN_SIGN = 0x003c;
        private const int UNICODE_EQUALS_SIGN = 0x003d;
        private const int UNICODE_GREATER_THAN_SIGN = 0x003e;
        private const int UNICODE_QUESTION_MARK = 0x003f;
        /// <summary>
        /// Commercial at (0x40) is directly below capital A (0x41), and left square bracket (0x5B)
        /// is directly above capital Z (0x5A). These punctuation values therefore border the
        /// capital letter run on both sides.
        /// </summary>
        private const int UNICODE_COMMERCIAL_AT = 0x0040;
        private const int UNICODE_LEFT_SQUARE_BRACKET = 0x005b;
        private const int UNICODE_BACKSLASH = 0x005c;
        private const int UNICODE_RIGHT_SQUARE_BRACKET = 0x005d;
        /// <summary>
        /// UNICODE_NEW_LINE is 0x21B5, a displayable symbol in the Arrows block rather than a
        /// control code. It never equals UNICODE_LINE_FEED (0x0A) or UNICODE_CARRIAGE_RETURN
        /// (0x0D), so a line break sent as a control code matches only those two.
        /// </summary>
        private const int UNICODE_NEW_LINE = 0x21B5;
        /// <summary>
        /// Line feed, vertical tab, form feed and carriage return form the contiguous control run
        /// 0x0A–0x0D. UNICODE_DELETE (0x7F) is the last ASCII code, five above small z (0x7A).
        /// </summary>
        private const int UNICODE_LINE_FEED = 0x000A;
        private const int UNICODE_VERTICAL_TABULATION = 0x000B;
        private const int UNICODE_FORM_FEED = 0x000C;
        private const int UNICODE_CARRIAGE_RETURN = 0x000D;
        private const int UNICODE_DELETE = 0x007F;

        /// <summary>
        /// This group holds marks outside plain ASCII: the curly left quotes at 0x2018 and 0x201C,
        /// the Latin-1 signs at 0xA1, 0xA3 and 0xBF, and an arrow at 0x2191. Their values are far
        /// apart, so no single range test covers them.
        /// </summary>
        private const int UNICODE_LEFT_SINGLE_QUOTATION_MARK = 0x2018;
        private const int UNICODE_LEFT_DOUBLE_QUOTATION_MARK = 0x201C;
        private const int UNICODE_INVERTED_QUESTION_MARK = 0x00BF;
        private const int UNICODE_INVERTED_EXCLAMATION_MARK = 0x00A1;
        private const int UNICODE_POUND_SIGN = 0x00a3;
        private const int UNICODE_UP_ARROW = 0x2191;
        // normal unicode, characters with accents - ISOa lower, UPPER and Other   - i/o/u output to good
        private const int UNICODE_LATIN_CAPITAL_LETTER_A_WITH_GRAVE = 0x00c0;
        /// <summary>
        /// The Latin-1 capitals run from 0xC0 to 0xDC, and each has its small form exactly 0x20
        /// higher; for example, A with grave 0xC0 pairs with 0xE0. Inside that span, 0xD7 is the
        /// multiplication sign declared with the digits, which is why O with diaeresis (0xD6) is
        /// followed by O with slash (0xD8).
        /// </summary>
        private const int UNICODE_LATIN_CAPITAL_LETTER_A_WITH_ACUTE = 0x00c1;
        private const int UNICODE_LATIN_CAPITAL_LETTER_A_WITH_CIRCUMFLEX = 0x00c2;
        private const int UNICODE_LATIN_CAPITAL_LETTER_A_WITH_TILDE = 0x00c3;
        private const int UNICODE_LATIN_CAPITAL_LETTER_A_WITH_DIAERESIS = 0x00c4;
        private const int UNICODE_LATIN_CAPITAL_LETTER_A_WITH_RING_ABOVE = 0x00c5;
        private const int UNICODE_LATIN_CAPITAL_LETTER_C_WITH_CEDILLA = 0x00c7;
        private const int UNICODE_LATIN_CAPITAL_LETTER_E_WITH_GRAVE = 0x00c8;
        private const int UNICODE_LATIN_CAPITAL_LETTER_E_WITH_ACUTE = 0x00c9;
        private const int UNICODE_LATIN_CAPITAL_LETTER_E_WITH_CIRCUMFLEX = 0x00ca;
        private const int UNICODE_LATIN_CAPITAL_LETTER_E_WITH_DIAERESIS = 0x00cb;
        private const int UNICODE_LATIN_CAPITAL_LETTER_I_WITH_ACUTE = 0x00cd;
        private const int UNICODE_LATIN_CAPITAL_LETTER_I_WITH_GRAVE = 0x00cc;
        private const int UNICODE_LATIN_CAPITAL_LETTER_I_WITH_CIRCUMFLEX = 0x00ce;
        private const int UNICODE_LATIN_CAPITAL_LETTER_I_WITH_DIAERESIS = 0x00cf;
        private const int UNICODE_LATIN_CAPITAL_LETTER_N_WITH_TILDE = 0x00d1;
        private const int UNICODE_LATIN_CAPITAL_LETTER_O_WITH_GRAVE = 0x00d2;
        private const int UNICODE_LATIN_CAPITAL_LETTER_O_WITH_ACUTE = 0x00d3;
        private const int UNICODE_LATIN_CAPITAL_LETTER_O_WITH_CIRCUMFLEX = 0x00d4;
        private const int UNICODE_LATIN_CAPITAL_LETTER_O_WITH_TILDE = 0x00d5;
        private const int UNICODE_LATIN_CAPITAL_LETTER_O_WITH_DIAERESIS = 0x00d6;
        private const int UNICODE_LATIN_CAPITAL_LETTER_O_WITH_SLASH = 0x00d8;
        private const int UNICODE_LATIN_CAPITAL_LETTER_U_WITH_GRAVE = 0x00d9;
        private const int UNICODE_LATIN_CAPITAL_LETTER_U_WITH_ACUTE = 0x00da;
        private const int UNICODE_LATIN_CAPITAL_LETTER_U_WITH_CIRCUMFLEX = 0x00db;
        private const int UNICODE_LATIN_CAPITAL_LETTER_U_WITH_DIAERESIS = 0x00dc;
        // uncommon unicode, characters with accents
        private const int UNICODE_LATIN_CAPITAL_LETTER_A_WITH_OGONEK = 0x0104;
        /// <summary>
        /// These Latin Extended-A capitals sit at even code points, and each small partner below is
        /// exactly one higher (0x104 to 0x105, 0x160 to 0x161), not 0x20 as in Latin-1. The
        /// double-acute O and U (0x150, 0x170) follow the same plus-one rule.
        /// </summary>
        private const int UNICODE_LATIN_CAPITAL_LETTER_C_WITH_CARON = 0x010c;
        private const int UNICODE_LATIN_CAPITAL_LETTER_E_WITH_DOT_ABOVE = 0x0116;
        private const int UNICODE_LATIN_CAPITAL_LETTER_E_WITH_OGONEK = 0x0118;
        private const int UNICODE_LATIN_CAPITAL_LETTER_I_WITH_OGONEK = 0x012e;
        private const int UNICODE_LATIN_CAPITAL_LETTER_S_WITH_CARON = 0x0160;
        private const int UNICODE_LATIN_CAPITAL_LETTER_U_WITH_MACRON = 0x016a;
        private const int UNICODE_LATIN_CAPITAL_LETTER_U_WITH_OGONEK = 0x0172;
        private const int UNICODE_LATIN_CAPITAL_LETTER_Z_WITH_CARON = 0x017d;
        private const int UNICODE_LATIN_CAPITAL_LETTER_U_WITH_DOUBLEACUTE = 0x0170;
        private const int UNICODE_LATIN_CAPITAL_LETTER_O_WITH_DOUBLEACUTE = 0x150;
        // normal unicode, characters with accents - ISOa lower, UPPER and Other   - i/o/u output to bad
        private const int UNICODE_LATIN_SMALL_LETTER_A_WITH_GRAVE = 0x00e0;
        /// <summary>
        /// Small Latin-1 letters span 0xE0–0xFC and mirror the capitals above at plus 0x20; for
        /// example, U with diaeresis 0xDC becomes 0xFC. No constant names 0xF7, the division sign,
        /// just as none among the capitals names 0xD7.
        /// </summary>
        private const int UNICODE_LATIN_SMALL_LETTER_A_WITH_ACUTE = 0x00e1;
        private const int UNICODE_LATIN_SMALL_LETTER_A_WITH_CIRCUMFLEX = 0x00e2;
        private const int UNICODE_LATIN_SMALL_LETTER_A_WITH_TILDE = 0x00e3;
        private const int UNICODE_LATIN_SMALL_LETTER_A_WITH_DIAERESIS = 0x00e4;
        private const int UNICODE_LATIN_SMALL_LETTER_A_WITH_RING_ABOVE = 0x00e5;
        private const int UNICODE_LATIN_SMALL_LETTER_C_WITH_CEDILLA = 0x00e7;
        private const int UNICODE_LATIN_SMALL_LETTER_E_WITH_GRAVE = 0x00e8;
        private const int UNICODE_LATIN_SMALL_LETTER_E_WITH_ACUTE = 0x00e9;
        private const int UNICODE_LATIN_SMALL_LETTER_E_WITH_CIRCUMFLEX = 0x00ea;
        private const int UNICODE_LATIN_SMALL_LETTER_E_WITH_DIAERESIS = 0x00eb;
        private const int UNICODE_LATIN_SMALL_LETTER_I_WITH_ACUTE = 0x00ed;
        private const int UNICODE_LATIN_SMALL_LETTER_I_WITH_GRAVE = 0x00ec;
        private const int UNICODE_LATIN_SMALL_LETTER_I_WITH_CIRCUMFLEX = 0x00ee;
        private const int UNICODE_LATIN_SMALL_LETTER_I_WITH_DIAERESIS = 0x00ef;
        private const int UNICODE_LATIN_SMALL_LETTER_N_WITH_TILDE = 0x00f1;
        private const int UNICODE_LATIN_SMALL_LETTER_O_WITH_GRAVE = 0x00f2;
        private const int UNICODE_LATIN_SMALL_LETTER_O_WITH_ACUTE = 0x00f3;
        private const int UNICODE_LATIN_SMALL_LETTER_O_WITH_CIRCUMFLEX = 0x00f4;
        private const int UNICODE_LATIN_SMALL_LETTER_O_WITH_TILDE = 0x00f5;
        private const int UNICODE_LATIN_SMALL_LETTER_O_WITH_DIAERESIS = 0x00f6;
        private const int UNICODE_LATIN_SMALL_LETTER_O_WITH_SLASH = 0x00f8;
        private const int UNICODE_LATIN_SMALL_LETTER_U_WITH_GRAVE = 0x00f9;
        private const int UNICODE_LATIN_SMALL_LETTER_U_WITH_ACUTE = 0x00fa;
        private const int UNICODE_LATIN_SMALL_LETTER_U_WITH_CIRCUMFLEX = 0x00fb;
        private const int UNICODE_LATIN_SMALL_LETTER_U_WITH_DIAERESIS = 0x00fc;
        /// <summary>
        /// Sharp s (0xDF) is grouped with the small letters but numerically lies just below 0xE0,
        /// where they start. Adding 0x20 to it gives 0xFF, small y with diaeresis, so the Latin-1
        /// case offset does not give it a capital partner.
        /// </summary>
        private const int UNICODE_LATIN_SMALL_LETTER_SHARP_S = 0x00df; // used as an extra letter in the German language
        // uncommon unicode, characters with accents
        private const int UNICODE_LATIN_SMALL_LETTER_A_WITH_OGONEK = 0x0105;
        /// <summary>
        /// Each small Extended-A letter is its capital plus one. Folding case by 0x20 would land on
        /// an unrelated character: 0x105 − 0x20 = 0xE5, small a with ring above.
        /// </summary>
        private const int UNICODE_LATIN_SMALL_LETTER_C_WITH_CARON = 0x010d;
        private const int UNICODE_LATIN_SMALL_LETTER_E_WITH_DOT_ABOVE = 0x0117;
        private const int UNICODE_LATIN_SMALL_LETTER_E_WITH_OGONEK = 0x0119;
        private const int UNICODE_LATIN_SMALL_LETTER_I_WITH_OGONEK = 0x012f;
        private const int UNICODE_LATIN_SMALL_LETTER_S_WITH_CARON = 0x0161;
        private const int UNICODE_LATIN_SMALL_LETTER_U_WITH_MACRON = 0x016b;
        private const int UNICODE_LATIN_SMALL_LETTER_U_WITH_OGONEK = 0x0173;
        private const int UNICODE_LATIN_SMALL_LETTER_Z_WITH_CARON = 0x017e;
        private const int UNICODE_LATIN_SMALL_LETTER_U_WITH_DOUBLEACUTE = 0x0171;
        private const int UNICODE_LATIN_SMALL_LETTER_O_WITH_DOUBLEACUTE = 0x151;

        // greek unicode - upper, lower and other    - accents output to bad
        private const int UNICODE_GREEK_CAPITAL_LETTER_ALPHA_WITH_TONOS = 0x0386;
        /// <summary>
        /// Greek capitals with tonos occupy 0x386–0x38F with gaps. The two dialytika capitals are
        /// 0x3AA and 0x3AB, directly after the plain capitals, which end at omega 0x3A9.
        /// </summary>
        private const int UNICODE_GREEK_CAPITAL_LETTER_EPSILON_WITH_TONOS = 0x0388;
        private const int UNICODE_GREEK_CAPITAL_LETTER_ETA_WITH_TONOS = 0x0389;
        private const int UNICODE_GREEK_CAPITAL_LETTER_IOTA_WITH_TONOS = 0x038a;
        private const int UNICODE_GREEK_CAPITAL_LETTER_IOTA_WITH_DIALYTIKA = 0x03aa;
        private const int UNICODE_GREEK_CAPITAL_LETTER_OMICRON_WITH_TONOS = 0x038c;
        private const int UNICODE_GREEK_CAPITAL_LETTER_OMEGA_WITH_TONOS = 0x038f;
        private const int UNICODE_GREEK_CAPITAL_LETTER_UPSILON_WITH_TONOS = 0x038e;
        private const int UNICODE_GREEK_CAPITAL_LETTER_UPSILON_WITH_DIALYTIKA = 0x03ab;
        /// <summary>
        /// The plain Greek capitals are declared out of alphabetical order, starting with delta,
        /// phi and omega. Their values still run from alpha 0x391 to omega 0x3A9, and each small
        /// form below is 0x20 higher; delta 0x394, for example, pairs with 0x3B4.
        /// </summary>
        private const int UNICODE_GREEK_CAPITAL_LETTER_DELTA = 0x0394;
        private const int UNICODE_GREEK_CAPITAL_LETTER_PHI = 0x03a6;
        private const int UNICODE_GREEK_CAPITAL_LETTER_OMEGA = 0x03a9;
        private const int UNICODE_GREEK_CAPITAL_LETTER_PSI = 0x03a8;
        private const int UNICODE_GREEK_CAPITAL_LETTER_SIGMA = 0x03a3;
        /// <summary>
        /// Theta is written with three hex digits (0x398), which is the same value as 0x0398.
        /// </summary>
        private const int UNICODE_GREEK_CAPITAL_LETTER_THETA = 0x398;
        private const int UNICODE_GREEK_CAPITAL_LETTER_XI = 0x039e;
        private const int UNICODE_GREEK_CAPITAL_LETTER_ALPHA = 0x0391;
        private const int UNICODE_GREEK_CAPITAL_LETTER_BETA = 0x0392;
        private const int UNICODE_GREEK_CAPITAL_LETTER_GAMMA = 0x0393;
        private const int UNICODE_GREEK_CAPITAL_LETTER_EPSILON = 0x0395;
        private const int UNICODE_GREEK_CAPITAL_LETTER_ETA = 0x0397;
        private const int UNICODE_GREEK_CAPITAL_LETTER_IOTA = 0x0399;
        private const int UNICODE_GREEK_CAPITAL_LETTER_KAPPA = 0x039a;
        private const int UNICODE_GREEK_CAPITAL_LETTER_LAMDA = 0x039B;
        private const int UNICODE_GREEK_CAPITAL_LETTER_MU = 0x039c;
        private const int UNICODE_GREEK_CAPITAL_LETTER_NU = 0x039d;
        private const int UNICODE_GREEK_CAPITAL_LETTER_PI = 0x03A0;
        private const int UNICODE_GREEK_CAPITAL_LETTER_ZETA = 0x0396;
        private const int UNICODE_GREEK_CAPITAL_LETTER_CHI = 0x03a7;
        private const int UNICODE_GREEK_CAPITAL_LETTER_RHO = 0x03a1;
        private const int UNICODE_GREEK_CAPITAL_LETTER_OMICRON = 0x039f;
        private const int UNICODE_GREEK_CAPITAL_LETTER_UPSILON = 0x03a5;
        private const int UNICODE_GREEK_CAPITAL_LETTER_TAU = 0x03a4;
        // greek unicode - upper, lower and other    - accents output to good
        private const int UNICODE_GREEK_SMALL_LETTER_ALPHA_WITH_TONOS = 0x03ac;
        /// <summary>
        /// Small Greek letters with tonos do not share one offset from their capitals. Alpha goes
        /// from 0x386 to 0x3AC (+0x26), epsilon from 0x388 to 0x3AD (+0x25) and omicron from 0x38C
        /// to 0x3CC (+0x40), so each pair must be matched through its own constants.
        /// </summary>
        private const int UNICODE_GREEK_SMALL_LETTER_EPSILON_WITH_TONOS = 0x03ad;
        private const int UNICODE_GREEK_SMALL_LETTER_ETA_WITH_TONOS = 0x03ae;
        private const int UNICODE_GREEK_SMALL_LETTER_IOTA_WITH_TONOS = 0x03af;
        private const int UNICODE_GREEK_SMALL_LETTER_IOTA_WITH_DIALYTIKA = 0x03ca;
        /// <summary>
        /// Unicode has no precomposed capital for iota or upsilon with both tonos and dialytika
        /// (0x390, 0x3B0). These two small letters therefore pair with nothing in the capital
        /// group.
        /// </summary>
        private const int UNICODE_GREEK_SMALL_LETTER_IOTA_WITH_TONOS_AND_DIALYTIKA = 0x0390;
        private const int UNICODE_GREEK_SMALL_LETTER_OMICRON_WITH_TONOS = 0x03cc;
        private const int UNICODE_GREEK_SMALL_LETTER_OMEGA_WITH_TONOS = 0x03ce;
        private const int UNICODE_GREEK_SMALL_LETTER_UPSILON_WITH_TONOS = 0x03cd;
        private const int UNICODE_GREEK_SMALL_LETTER_UPSILON_WITH_DIALYTIKA = 0x03cb;
        private const int UNICODE_GREEK_SMALL_LETTER_UPSILON_WITH_TONOS_AND_DIALYTIKA = 0x03b0;
        private const int UNICODE_GREEK_SMALL_LETTER_DELTA = 0x03b4;
        private const int UNICODE_GREEK_SMALL_LETTER_PHI = 0x03c6;
        private const int UNICODE_GREEK_SMALL_LETTER_OMEGA = 0x03c9;
        private const int UNICODE_GREEK_SMALL_LETTER_PSI = 0x03c8;
        private const int UNICODE_GREEK_SMALL_LETTER_SIGMA = 0x03c3;
        private const int UNICODE_GREEK_SMALL_LETTER_THETA = 0x03b8;
        private const int UNICODE_GREEK_SMALL_LETTER_XI = 0x03be;
        private const int UNICODE_GREEK_SMALL_LETTER_ALPHA = 0x03b1;
        private const int UNICODE_GREEK_SMALL_LETTER_BETA = 0x03b2;
        private const int UNICODE_GREEK_SMALL_LETTER_GAMMA = 0x03b3;
        private const int UNICODE_GREEK_SMALL_LETTER_KAPPA = 0x03ba;
        private const int UNICODE_GREEK_SMALL_LETTER_LAMDA = 0x03bb;
        private const int UNICODE_GREEK_SMALL_LETTER_EPSILON = 0x03b5;
        private const int UNICODE_GREEK_SMALL_LETTER_ETA = 0x03b7;
        private const int UNICODE_GREEK_SMALL_LETTER_IOTA = 0x03b9;
        private const int UNICODE_GREEK_SMALL_LETTER_PI = 0x03c0;
        private const int UNICODE_GREEK_SMALL_LETTER_ZETA = 0x03b6;
        private const int UNICODE_GREEK_SMALL_LETTER_CHI = 0x03c7;
        private const int UNICODE_GREEK_SMALL_LETTER_RHO = 0x03c1;
        private const int UNICODE_GREEK_SMALL_LETTER_OMICRON = 0x03bf;
        private const int UNICODE_GREEK_SMALL_LETTER_UPSILON = 0x03c5;
        /// <summary>
        /// Final sigma (0x3C2) sits between rho (0x3C1) and sigma (0x3C3), and both sigma forms
        /// share the single capital 0x3A3. Subtracting 0x20 from 0x3C2 gives 0x3A2, a code point
        /// Unicode leaves unassigned.
        /// </summary>
        private const int UNICODE_GREEK_SMALL_LETTER_FINAL_SIGMA = 0x03c2;
        private const int UNICODE_GREEK_SMALL_LETTER_MU = 0x03bc;
        private const int UNICODE_GREEK_SMALL_LETTER_NU = 0x03bd;
        private const int UNICODE_GREEK_SMALL_LETTER_TAU = 0x03c4;
        // normal unicode without accents (lower and UPPER Latin)
        private const int UNICODE_LATIN_SMALL_LETTER_A = 0x0061;
        /// <summary>
        /// ASCII small letters run from 0x61 (a) to 0x7A (z) without gaps, so a letter's position
        /// counting from zero is its value minus 0x61. For example, m gives 0x6D − 0x61 = 12.
        /// </summary>
        private const int UNICODE_LATIN_SMALL_LETTER_B = 0x0062;
        private const int UNICODE_LATIN_SMALL_LETTER_C = 0x0063;
        private const int UNICODE_LATIN_SMALL_LETTER_D = 0x0064;
        private const int UNICODE_LATIN_SMALL_LETTER_E = 0x0065;
        private const int UNICODE_LATIN_SMALL_LETTER_F = 0x0066;
        private const int UNICODE_LATIN_SMALL_LETTER_G = 0x0067;
        private const int UNICODE_LATIN_SMALL_LETTER_H = 0x0068;
        private const int UNICODE_LATIN_SMALL_LETTER_I = 0x0069;
        private const int UNICODE_LATIN_SMALL_LETTER_J = 0x006a;
        private const int UNICODE_LATIN_SMALL_LETTER_K = 0x006b;
        private const int UNICODE_LATIN_SMALL_LETTER_L = 0x006c;
        private const int UNICODE_LATIN_SMALL_LETTER_M = 0x006d;
        private const int UNICODE_LATIN_SMALL_LETTER_N = 0x006e;
        private const int UNICODE_LATIN_SMALL_LETTER_O = 0x006f;
        private const int UNICODE_LATIN_SMALL_LETTER_P = 0x0070;
        private const int UNICODE_LATIN_SMALL_LETTER_Q = 0x0071;
        private const int UNICODE_LATIN_SMALL_LETTER_R = 0x0072;
        private const int UNICODE_LATIN_SMALL_LETTER_S = 0x0073;
        private const int UNICODE_LATIN_SMALL_LETTER_T = 0x0074;
        private const int UNICODE_LATIN_SMALL_LETTER_U = 0x0075;
        private const int UNICODE_LATIN_SMALL_LETTER_V = 0x0076;
        private const int UNICODE_LATIN_SMALL_LETTER_W = 0x0077;
        private const int UNICODE_LATIN_SMALL_LETTER_X = 0x0078;
        private const int UNICODE_LATIN_SMALL_LETTER_Y = 0x0079;
        private const int UNICODE_LATIN_SMALL_LETTER_Z = 0x007a;
        /// <summary>
        /// Dotless i (0x131) is listed with the ASCII small letters but lies in Latin Extended-A.
        /// Its uppercase is plain capital I (0x49), whose usual lowercase is dotted i (0x69), so
        /// case mapping between these three is not one to one.
        /// </summary>
        private const int UNICODE_LATIN_SMALL_LETTER_DOTLESS_I = 0x0131;
        /// <summary>
        /// ASCII capitals run from 0x41 to 0x5A, exactly 0x20 below their small forms; Q is 0x51,
        /// and 0x51 + 0x20 gives q at 0x71. Every capital here is numerically lower than every
        /// ASCII small letter.
        /// </summary>
        private const int UNICODE_LATIN_CAPITAL_LETTER_A = 0x0041;
        private const int UNICODE_LATIN_CAPITAL_LETTER_B = 0x0042;
        private const int UNICODE_LATIN_CAPITAL_LETTER_C = 0x0043;
        private const int UNICODE_LATIN_CAPITAL_LETTER_D = 0x0044;
        private const int UNICODE_LATIN_CAPITAL_LETTER_E = 0x0045;
        private const int UNICODE_LATIN_CAPITAL_LETTER_F = 0x0046;
        private const int UNICODE_LATIN_CAPITAL_LETTER_G = 0x0047;
        private const int UNICODE_LATIN_CAPITAL_LETTER_H = 0x0048;
        private const int UNICODE_LATIN_CAPITAL_LETTER_I = 0x0049;
        private const int UNICODE_LATIN_CAPITAL_LETTER_J = 0x004A;
        private const int UNICODE_LATIN_CAPITAL_LETTER_K = 0x004B;
        private const int UNICODE_LATIN_CAPITAL_LETTER_L = 0x004C;
        private const int UNICODE_LATIN_CAPITAL_LETTER_M = 0x004D;
        private const int UNICODE_LATIN_CAPITAL_LETTER_N = 0x004E;
        private const int UNICODE_LATIN_CAPITAL_LETTER_O = 0x004F;
        private const int UNICODE_LATIN_CAPITAL_LETTER_P = 0x0050;
        private const int UNICODE_LATIN_CAPITAL_LETTER_Q = 0x0051;
        private const int UNICODE_LATIN_CAPITAL_LETTER_R = 0x0052;
        private const int UNICODE_LATIN_CAPITAL_LETTER_S = 0x0053;
        private const int UNICODE_LATIN_CAPITAL_LETTER_T = 0x0054;
        private const int UNICODE_LATIN_CAPITAL_LETTER_U = 0x0055;
        private const int UNICODE_LATIN_CAPITAL_LETTER_V = 0x0056;
        private const int UNICODE_LATIN_CAPITAL_LETTER_W = 0x0057;
        private const int UNICODE_LATIN_CAPITAL_LETTER_X = 0x0058;
        private const int UNICODE_LATIN_CAPITAL_LETTER_Y = 0x0059;
        private const int UNICODE_LATIN_CAPITAL_LETTER_Z = 0x005a;
        // normal unicode, numbers
        private const int UNICODE_DIGIT_ZERO = 0x0030;
        /// <summary>
        /// Digits run from 0x30 to 0x39, and a digit's value is its code minus 0x30; seven is 0x37
        /// − 0x30 = 7. The run sits between slash (0x2F) and colon (0x3A), below every ASCII
        /// letter.
        /// </summary>
        private const int UNICODE_DIGIT_ONE = 0x0031;
        private const int UNICODE_DIGIT_TWO = 0x0032;
        private const int UNICODE_DIGIT_THREE = 0x0033;
        private const int UNICODE_DIGIT_FOUR = 0x0034;
        private const int UNICODE_DIGIT_FIVE = 0x0035;
        private const int UNICODE_DIGIT_SIX = 0x0036;
        private const int UNICODE_DIGIT_SEVEN = 0x0037;
        private const int UNICODE_DIGIT_EIGHT = 0x0038;
        private const int UNICODE_DIGIT_NINE = 0x0039;
        /// <summary>
        /// The multiplication sign (0xD7) is grouped with the digits but lies inside the Latin-1
        /// capital span 0xC0–0xDC. Any range check over those capitals therefore also covers it.
        /// </summary>
        private const int UNICODE_MULTIPLICATION_SIGN = 0x00d7;
        /* Hebrew characters */
        private const int UNICODE_HEBREW_LETTER_ALEF = 0x05d0;
        /// <summary>
        /// The 27 Hebrew letters fill 0x5D0 to 0x5EA with no gaps. Each of the five final forms is
        /// one below its regular form (final kaf 0x5DA, kaf 0x5DB), so in numeric order a final
        /// form always comes directly before its base letter.
        /// </summary>
        private const int UNICODE_HEBREW_LETTER_BET = 0x05d1;
        private const int UNICODE_HEBREW_LETTER_GIMEL = 0x05d2;
        private const int UNICODE_HEBREW_LETTER_DALET = 0x05d3;
        private const int UNICODE_HEBREW_LETTER_HE = 0x05d4;
        private const int UNICODE_HEBREW_LETTER_VAV = 0x05d5;
        private const int UNICODE_HEBREW_LETTER_ZAYIN = 0x05d6;
        private const int UNICODE_HEBREW_LETTER_HET = 0x05d7;
        private const int UNICODE_HEBREW_LETTER_TET = 0x05d8;
        private const int UNICODE_HEBREW_LETTER_YOD = 0x05d9;
        private const int UNICODE_HEBREW_LETTER_FINAL_KAF = 0x05da;
        private const int UNICODE_HEBREW_LETTER_KAF = 0x05db;
        private const int UNICODE_HEBREW_LETTER_LAMED = 0x05dc;
        private const int UNICODE_HEBREW_LETTER_FINAL_MEM = 0x05dd;
        private const int UNICODE_HEBREW_LETTER_MEM = 0x05de;
        private const int UNICODE_HEBREW_LETTER_FINAL_NUN = 0x05df;
        private const int UNICODE_HEBREW_LETTER_NUN = 0x05e0;
        private const int UNICODE_HEBREW_LETTER_SAMEKH = 0x05e1;
        private const int UNICODE_HEBREW_LETTER_AYIN = 0x05e2;
        private const int UNICODE_HEBREW_LETTER_FINAL_PE = 0x05e3;
        private const int UNICODE_HEBREW_LETTER_PE = 0x05e4;
        private const int UNICODE_HEBREW_LETTER_FINAL_TSADI = 0x05e5;
        private const int UNICODE_HEBREW_LETTER_TSADI = 0x05e6;
        private const int UNICODE_HEBREW_LETTER_QOF = 0x05e7;
        private const int UNICODE_HEBREW_LETTER_RESH = 0x05e8;
        private const int UNICODE_HEBREW_LETTER_SHIN = 0x05e9;
        private const int UNICODE_HEBREW_LETTER_TAV = 0x05ea;
        /// <summary>
        /// Geresh and gershayim (0x5F3, 0x5F4) are Hebrew punctuation placed above the letter run.
        /// A range test over 0x5D0–0x5EA therefore leaves them out.
        /// </summary>
        private const int HEBREW_PUNCTUATION_GERESH = 0x05f3;
        private const int HEBREW_PUNCTUATION_GERSHAYIM = 0x05f4;
        /* CURRENCY SIGNS */
        private const int UNICODE_NEW_SHEQEL_SIGN = 0x20aa;

        
        /* Arabic */
        /* punctuation marks */
        private const int UNICODE_ARABIC_QUESTION_MARK = 0x61f;
        private const int UNICODE_ARABIC_COMMA_MARK = 0x60c;
        /// <summary>
        /// Tatweel (0x640) is a stretching mark, not a letter, yet its value falls between ghain
        /// (0x63A) and feh (0x641). A range check from hamza to yeh (0x621–0x64A) includes it.
        /// </summary>
        private const int UNICODE_ARABIC_TATWEEL_MARK = 0x640;
        private const int UNICODE_ARABIC_SEMICOLON_MARK = 0x061b;
        private const int UNICODE_ARABIC_PERCENT_SIGN = 0x066a;

        /*Arabic alphabet */
        private const int UNICODE_ARABIC_LETTER_HAMZA = 0x621;
        /// <summary>
        /// Letters run from hamza (0x621) to ghain (0x63A) and resume at feh (0x641) through yeh
        /// (0x64A). The hamza- and madda-carrying forms (0x622–0x626) sit just ahead of plain alef
        /// 0x627, so numeric order puts them before that base letter.
        /// </summary>
        private const int UNICODE_ARABIC_LETTER_ALEF_WITH_MADDA_ABOVE = 0x622;
        private const int UNICODE_ARABIC_LETTER_ALEF_WITH_HAMZA_ABOVE = 0x623;
        private const int UNICODE_ARABIC_LETTER_WAW_WITH_HAMZA_ABOVE = 0x624;
        private const int UNICODE_ARABIC_LETTER_ALEF_WITH_HAMZA_BELOW = 0x625;
        private const int UNICODE_ARABIC_LETTER_YEH_WITH_HAMZA_ABOVE = 0x626;
        private const int UNICODE_ARABIC_LETTER_ALEF = 0x627;
        private const int UNICODE_ARABIC_LETTER_BEH = 0x628;
        private const int UNICODE_ARABIC_LETTER_TEH_MARBUTA = 0x629;
        private const int UNICODE_ARABIC_LETTER_TEH = 0x62a;
        private const int UNICODE_ARABIC_LETTER_THEH = 0x62b;
        private const int UNICODE_ARABIC_LETTER_JEEM = 0x62c;
        private const int UNICODE_ARABIC_LETTER_HAH = 0x62d;
        private const int UNICODE_ARABIC_LETTER_KHAH = 0x62e;
        private const int UNICODE_ARABIC_LETTER_DAL = 0x62f;
        private const int UNICODE_ARABIC_LETTER_THAL = 0x630;
        private const int UNICODE_ARABIC_LETTER_REH = 0x631;
        private const int UNICODE_ARABIC_LETTER_ZAIN = 0x632;
        private const int UNICODE_ARABIC_LETTER_SEEN = 0x633;
        private const int UNICODE_ARABIC_LETTER_SHEEN = 0x634;
        private const int UNICODE_ARABIC_LETTER_SAD = 0x635;
        private const int UNICODE_ARABIC_LETTER_DAD = 0x636;
        private const int UNICODE_ARABIC_LETTER_TAH = 0x637;
        private const int UNICODE_ARABIC_LETTER_ZAH = 0x638;
        private const int UNICODE_ARABIC_LETTER_AIN = 0x639;
        private const int UNICODE_ARABIC_LETTER_GHAIN = 0x63a;
        private const int UNICODE_ARABIC_LETTER_FEH = 0x641;
        private const int UNICODE_ARABIC_LETTER_QAF = 0x642;
        private const int UNICODE_ARABIC_LETTER_KAF = 0x643;
        private const int UNICODE_ARABIC_LETTER_LAM = 0x644;
        private const int UNICODE_ARABIC_LETTER_MEEM = 0x645;
        private const int UNICODE_ARABIC_LETTER_NOON = 0x646;
        private const int UNICODE_ARABIC_LETTER_HEH = 0x647;
        private const int UNICODE_ARABIC_LETTER_WAW = 0x648;
        private const int UNICODE_ARABIC_LETTER_ALEF_MAKSURA = 0x649;
        private const int UNICODE_ARABIC_LETTER_YEH = 0x64a;

        /* New Arabic Numbers */
        private const int UNICODE_ARABIC_INDIC_DIGIT_ZERO = 0x0660;
        /// <summary>
        /// Arabic-Indic digits 0x660–0x669 run parallel to the ASCII digits, and subtracting 0x660
        /// gives the digit value. Subtracting 0x630 gives the matching ASCII digit; for example,
        /// 0x667 − 0x630 = 0x37, the ASCII seven.
        /// </summary>
        private const int UNICODE_ARABIC_INDIC_DIGIT_ONE = 0x0661;
        private const int UNICODE_ARABIC_INDIC_DIGIT_TWO = 0x0662;
        private const int UNICODE_ARABIC_INDIC_DIGIT_THREE = 0x0663;
        private const int UNICODE_ARABIC_INDIC_DIGIT_FOUR = 0x0664;
        private const int UNICODE_ARABIC_INDIC_DIGIT_FIVE = 0x0665;
        private const int UNICODE_ARABIC_INDIC_DIGIT_SIX = 0x0666;
        private const int UNICODE_ARABIC_INDIC_DIGIT_SEVEN = 0x0667;
        private const int UNICODE_ARABIC_INDIC_DIGIT_EIGHT = 0x0668;
        private const int UNICODE_ARABIC_INDIC_DIGIT_NINE = 0x0669;

        /* Cyrillic */
        /* Cyrillic uppercases */
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_A = 0x0410;
        /// <summary>
        /// Cyrillic capitals A through YA occupy 0x410–0x42F contiguously, with IO declared
        /// separately.
        /// </summary>
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_BE = 0x0411;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_VE = 0x0412;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_GHE = 0x0413;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_DE = 0x0414;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_IE = 0x0415;
        /// <summary>
        /// Capital IO is 0x401, below the 0x410–0x42F run. It is declared after IE to follow
        /// alphabet order, which its numeric value does not.
        /// </summary>
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_IO = 0x0401;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_ZHE = 0x0416;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_ZE = 0x0417;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_I = 0x0418;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_SHORT_I = 0x0419;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_KA = 0x041a;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_EL = 0x041b;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_EM = 0x041c;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_EN = 0x041d;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_O = 0x041e;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_PE = 0x041f;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_ER = 0x0420;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_ES = 0x0421;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_TE = 0x0422;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_U = 0x0423;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_EF = 0x0424;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_HA = 0x0425;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_TSE = 0x0426;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_CHE = 0x0427;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_SHA = 0x0428;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_SHCHA = 0x0429;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_HARD_SIGN = 0x042a;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_YERU = 0x042b;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_SOFT_SIGN = 0x042c;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_E = 0x042d;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_YU = 0x042e;
        private const int UNICODE_CYRILLIC_CAPITAL_LETTER_YA = 0x042f;
        /* Cyrillic lowercases 0x0430 .. 0x044f (A..YA)*/
        private const int UNICODE_CYRILLIC_SMALL_LETTER_A = 0x0430;
        /// <summary>
        /// Small Cyrillic letters are their capitals plus 0x20; A, for example, goes from 0x410 to
        /// 0x430. Small IO is the exception, so it needs its own case pairing.
        /// </summary>
        private const int UNICODE_CYRILLIC_SMALL_LETTER_BE = 0x0431;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_VE = 0x0432;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_GHE = 0x0433;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_DE = 0x0434;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_IE = 0x0435;
        /// <summary>
        /// Small IO is 0x451, which is 0x50 above capital IO (0x401) and two above small YA
        /// (0x44F). Plain numeric order therefore puts it after the last letter rather than after
        /// IE.
        /// </summary>
        private const int UNICODE_CYRILLIC_SMALL_LETTER_IO = 0x0451;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_ZHE = 0x0436;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_ZE = 0x0437;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_I = 0x0438;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_SHORT_I = 0x0439;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_KA = 0x043a;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_EL = 0x043b;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_EM = 0x043c;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_EN = 0x043d;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_O = 0x043e;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_PE = 0x043f;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_ER = 0x0440;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_ES = 0x0441;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_TE = 0x0442;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_U = 0x0443;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_EF = 0x0444;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_HA = 0x0445;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_TSE = 0x0446;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_CHE = 0x0447;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_SHA = 0x0448;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_SHCHA = 0x0449;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_HARD_SIGN = 0x044a;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_YERU = 0x044b;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_SOFT_SIGN = 0x044c;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_E = 0x044d;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_YU = 0x044e;
        private const int UNICODE_CYRILLIC_SMALL_LETTER_YA = 0x044f;


        /* Japanese sorting unicode definitions */
        /* Hiragana (Japanese characters currently listed in following order: 'A', 'I', 'U', 'Small YO', ... 'YO') */
        private const int JAPANESESORTING_UNICODE_HIRAGANA_MIN = 0x3041;
        /// <summary>
        /// The hiragana bounds 0x3041–0x3094 span 84 code points (0x3094 − 0x3041 + 1). Katakana
        /// lie 0x60 above hiragana, so this span maps onto 0x30A1–0x30F4.
        /// </summary>
        private const int JAPANESESORTING_UNICODE_HIRAGANA_MAX = 0x3094;
        /* Katakana (Japanese characters currently listed in following order: 'A', 'I', 'U', 'Small YO', ... 'YO') */
        private const int JAPANESESORTING_UNICODE_KATAKANA_MIN_1 = 0x30a1;
        /// <summary>
        /// The first katakana run 0x30A1–0x30F3 has 83 code points, one fewer than the hiragana
        /// run. That is because hiragana's top bound, 0x3094, shifted by 0x60 gives 0x30F4, the
        /// first value of the second katakana run.
        /// </summary>
        private const int JAPANESESORTING_UNICODE_KATAKANA_MAX_1 = 0x30f3;
        /* Katakana continued (this includes separate range for VU) */
        private const int JAPANESESORTING_UNICODE_KATAKANA_MIN_2 = 0x30f4;
        /// <summary>
        /// The second katakana run begins at 0x30F4, exactly one past KATAKANA_MAX_1, so the two
        /// runs together cover 0x30A1–0x30FE without a gap. The second run alone spans 11 code
        /// points.
        /// </summary>
        private const int JAPANESESORTING_UNICODE_KATAKANA_MAX_2 = 0x30fe;
        /*
         * New unicode offsets.
         * These are fine tuned so there is no overlaps between the different unicode ranges.
         */
        private const int JAPANESESORTING_NEW_UNICODE_OFFSET_1 = 0x2800;
        /// <summary>
        /// The offsets are 0x2800 (10240) and 0x84D (2125) in decimal. The comment above requires
        /// the shifted ranges not to overlap, so changing either offset or any range bound means
        /// rechecking all ranges against each other.
        /// </summary>
        private const int JAPANESESORTING_NEW_UNICODE_OFFSET_2 = 0x084d;
        /* Half-width Katakana (catch all for HW versions of Katakana) */
        private const int JAPANESESORTING_UNICODE_KATAKANA_HALFWIDTH_MIN = 0xff61;
        /// <summary>
        /// The half-width katakana bounds 0xFF61–0xFF9F cover 63 code points in the Halfwidth and
        /// Fullwidth Forms block. They lie far above every full-width kana range declared before
        /// them.
        /// </summary>
        private const int JAPANESESORTING_UNICODE_KATAKANA_HALFWIDTH_MAX = 0xff9f;
        /* Katakana offset (from kana units (0x30xx) to full width Katakana units (0xff61 and beyond) */
        private const int JAPANESESORTING_UNICODE_KATAKANA_OFFSET =  0x3001;


         /* Chinese sorting unicode definitions */
        private const int CHINESESORTING_PINYIN_SIMPLIFIED = 0;
        /// <summary>
        /// The values 0 and 1 are sort-mode selectors, not code points.
        /// </summary>
        private const int CHINESESORTING_BOPOMOFO_TRADITIONAL = 1;
        /// <summary>
        /// The array size equals the two blocks laid end to end. Block 1 spans 0x3001–0x3002, which
        /// is 2 entries starting at index 0. Block 2 spans 0x4E00–0x9FA4, which is 0x51A5 = 20901
        /// entries starting at index 2, and 2 + 20901 = 20903.
        /// </summary>
        private const int CHINESESORTING_ARRAY_SIZE = 20903;
        private const int CHINESESORTING_INDEX_BLOCK1 = 0;
        /// <summary>
        /// Block 1 starts at 0x3001, the same value as JAPANESESORTING_UNICODE_KATAKANA_OFFSET. The
        /// two constants are separate declarations, so changing one leaves the other as it is.
        /// </summary>
        private const int CHINESESORTING_MIN_UNICODE_BLOCK1 = 0x3001;
        private const int CHINESESORTING_MAX_UNICODE_BLOCK1 = 0x3002;
        /// <summary>
        /// INDEX_BLOCK2 is 2 because block 1 holds exactly two code points. With this layout, a
        /// code point c in block 2 sits at index 2 + (c − 0x4E00): 0x4E00 gives 2 and 0x9FA4 gives
        /// 20902, the last slot below the array size. Widening either block means moving this index
        /// and the size together.
        /// </summary>
        private const int CHINESESORTING_INDEX_BLOCK2 = 2;
        private const int CHINESESORTING_MIN_UNICODE_BLOCK2 = 0x4e00;
        private const int CHINESESORTING_MAX_UNICODE_BLOCK2 = 0x9fa4;
        private const int MAX_REG_SORT_ORDRS = 2;
        private const int MAX_DIAC_SORT_ORDRS = 9;
    }
}
