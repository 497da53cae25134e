/*
 * Serves a fixed table of strings, in slots 0 through 374, whose UTF-8 bytes sit back to back in
 * one shared byte array. Each string is decoded on first request and then cached. Every public
 * accessor hard-codes a slot index, a byte offset and a byte length. It returns the cached string
 * from the slot array when that slot is non-null, and otherwise passes the three numbers to the
 * private decoder, which converts the byte range and stores the result in that slot. Nothing here
 * allocates the two static arrays, so both must be assigned and large enough before the first
 * accessor whose slot is still empty. Once a slot is filled, later calls skip decoding.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace ic;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal partial class iu
{
 /// <summary>
 /// Holds the concatenated UTF-8 bytes of every string. The accessors' ranges run from offset 0 up
 /// to the last range, which starts at 8319 and is 30 bytes long, so the array needs at least 8349
 /// bytes. No code here writes this field. An accessor reads it only when its slot is still null.
 /// </summary>
 internal static byte[] lj;
 /// <summary>
 /// Holds one cache slot per accessor, indexed 0 to 374, so it needs at least 375 elements. A null
 /// element means the string has not been decoded yet. Any non-null element, including one placed
 /// by other code, is returned as it is, with no check against the bytes in lj.
 /// </summary>
 internal static string[] lk;
 /// <summary>
 /// Decodes length bytes of lj starting at offset and records the result under index. It does not
 /// look at the slot first, so calling it on a filled slot overwrites that entry. Arguments are
 /// used as given. A range past the end of lj throws ArgumentOutOfRangeException before anything is
 /// stored. An index outside lk throws IndexOutOfRangeException after decoding. Each accessor must
 /// pass its own unique slot number. If two accessors shared one, both would return whichever
 /// string was decoded first.
 /// </summary>
 private static string GetString(int index, int offset, int length)
 {
  // The length counts bytes, not characters. Four bytes holding one four-byte UTF-8 sequence give
  // a string of two UTF-16 chars (a surrogate pair), and four bytes below 0x80 give four chars.
  // With Encoding.UTF8, malformed sequences, or a sequence cut off at the range boundary, decode
  // to U+FFFD replacement characters rather than throwing.
  string text = Encoding.UTF8.GetString(lj, offset, length);
  // Storing the result before returning is what lets the ?? in each accessor skip this work next
  // time. If two threads hit the same empty slot together, both may decode it, and the later store
  // replaces the earlier one. Both strings have the same content, so callers see equal values that
  // may be different instances.
  lk[index] = text;
  // Returns the freshly decoded string, so the accessor's ?? expression yields it on the first
  // call just as it yields the cached string on later calls.
  return text;
 }
 /// <summary>
 /// Follows the same pattern as every public method below: read the slot, and decode the fixed byte
 /// range into it only when the slot is null. Because lk is read first, a call on a filled slot
 /// touches neither lj nor the decoder. It works even if lj is null at that point.
 /// </summary>
 public static string A()
 {
  // Slot 0 covers bytes 0 through 21, from offset 0 with length 22.
  return lk[0] ?? GetString(0, 0, 22);
 }

 public static string a()
 {
  // Starts at byte 22, just past A()'s range. The ranges neither overlap nor leave gaps, so each
  // offset equals the previous offset plus the previous length.
  return lk[1] ?? GetString(1, 22, 27);
 }

 public static string B()
 {
  // Covers bytes 49 through 114 (49 + 66 - 1), which is why b() begins at 115.
  return lk[2] ?? GetString(2, 49, 66);
 }

 public static string b()
 {
  return lk[3] ?? GetString(3, 115, 7);
 }

 public static string C()
 {
  // Four bytes can decode to one to four chars, depending on how many bytes each UTF-8 sequence
  // takes. The string's Length therefore need not equal the length argument.
  return lk[4] ?? GetString(4, 122, 4);
 }

 public static string c()
 {
  return lk[5] ?? GetString(5, 126, 7);
 }

 public static string D()
 {
  return lk[6] ?? GetString(6, 133, 5);
 }

 public static string d()
 {
  return lk[7] ?? GetString(7, 138, 3);
 }

 public static string E()
 {
  return lk[8] ?? GetString(8, 141, 15);
 }

 public static string e()
 {
  return lk[9] ?? GetString(9, 156, 22);
 }

 public static string F()
 {
  return lk[10] ?? GetString(10, 178, 17);
 }

 public static string f()
 {
  return lk[11] ?? GetString(11, 195, 24);
 }

 public static string G()
 {
  return lk[12] ?? GetString(12, 219, 19);
 }

 public static string g()
 {
  return lk[13] ?? GetString(13, 238, 26);
 }

 public static string H()
 {
  return lk[14] ?? GetString(14, 264, 7);
 }

 public static string h()
 {
  return lk[15] ?? GetString(15, 271, 5);
 }

 public static string I()
 {
  return lk[16] ?? GetString(16, 276, 5);
 }

 public static string i()
 {
  return lk[17] ?? GetString(17, 281, 5);
 }

 public static string J()
 {
  return lk[18] ?? GetString(18, 286, 3);
 }

 public static string j()
 {
  return lk[19] ?? GetString(19, 289, 3);
 }

 public static string K()
 {
  return lk[20] ?? GetString(20, 292, 9);
 }

 public static string k()
 {
  return lk[21] ?? GetString(21, 301, 12);
 }

 public static string L()
 {
  return lk[22] ?? GetString(22, 313, 10);
 }

 public static string l()
 {
  return lk[23] ?? GetString(23, 323, 6);
 }

 public static string M()
 {
  return lk[24] ?? GetString(24, 329, 7);
 }

 public static string m()
 {
  return lk[25] ?? GetString(25, 336, 5);
 }

 public static string N()
 {
  return lk[26] ?? GetString(26, 341, 3);
 }

 public static string n()
 {
  return lk[27] ?? GetString(27, 344, 5);
 }

 public static string O()
 {
  return lk[28] ?? GetString(28, 349, 9);
 }

 public static string o()
 {
  return lk[29] ?? GetString(29, 358, 3);
 }

 public static string P()
 {
  return lk[30] ?? GetString(30, 361, 5);
 }

 public static string p()
 {
  return lk[31] ?? GetString(31, 366, 11);
 }

 public static string Q()
 {
  return lk[32] ?? GetString(32, 377, 9);
 }

 public static string q()
 {
  return lk[33] ?? GetString(33, 386, 6);
 }

 public static string R()
 {
  // A single byte at offset 392 gives a one-char string. It is that character if the byte is below
  // 0x80, and U+FFFD otherwise, because a lone lead or continuation byte cannot form a full
  // sequence.
  return lk[34] ?? GetString(34, 392, 1);
 }

 public static string r()
 {
  // A length of 0 decodes no bytes, so S() starts at the same offset, 393. The result is an empty,
  // non-null string, so it is still cached and the decoder is not called again for slot 35.
  return lk[35] ?? GetString(35, 393, 0);
 }

 public static string S()
 {
  // Shares offset 393 with r() because the range before it is empty. It reads bytes 393 through
  // 406.
  return lk[36] ?? GetString(36, 393, 14);
 }

 public static string s()
 {
  return lk[37] ?? GetString(37, 407, 12);
 }

 public static string T()
 {
  return lk[38] ?? GetString(38, 419, 12);
 }

 public static string t()
 {
  return lk[39] ?? GetString(39, 431, 12);
 }

 public static string U()
 {
  return lk[40] ?? GetString(40, 443, 16);
 }

 public static string u()
 {
  return lk[41] ?? GetString(41, 459, 10);
 }

 public static string V()
 {
  return lk[42] ?? GetString(42, 469, 12);
 }

 public static string v()
 {
  return lk[43] ?? GetString(43, 481, 19);
 }

 public static string W()
 {
  return lk[44] ?? GetString(44, 500, 17);
 }

 public static string w()
 {
  return lk[45] ?? GetString(45, 517, 13);
 }

 public static string X()
 {
  return lk[46] ?? GetString(46, 530, 6);
 }

 public static string x()
 {
  return lk[47] ?? GetString(47, 536, 22);
 }

 public static string Y()
 {
  return lk[48] ?? GetString(48, 558, 28);
 }

 public static string y()
 {
  return lk[49] ?? GetString(49, 586, 4);
 }

 public static string Z()
 {
  return lk[50] ?? GetString(50, 590, 26);
 }

 public static string z()
 {
  return lk[51] ?? GetString(51, 616, 41);
 }

 public static string aA()
 {
  return lk[52] ?? GetString(52, 657, 22);
 }

 public static string aa()
 {
  return lk[53] ?? GetString(53, 679, 26);
 }

 public static string aB()
 {
  return lk[54] ?? GetString(54, 705, 22);
 }

 public static string ab()
 {
  return lk[55] ?? GetString(55, 727, 24);
 }

 public static string aC()
 {
  return lk[56] ?? GetString(56, 751, 14);
 }

 public static string ac()
 {
  // One of the longer ranges at 61 bytes, covering 765 through 825. aD() continues at 826.
  return lk[57] ?? GetString(57, 765, 61);
 }

 public static string aD()
 {
  return lk[58] ?? GetString(58, 826, 19);
 }

 public static string ad()
 {
  return lk[59] ?? GetString(59, 845, 27);
 }

 public static string aE()
 {
  return lk[60] ?? GetString(60, 872, 9);
 }

 public static string ae()
 {
  return lk[61] ?? GetString(61, 881, 54);
 }

 public static string aF()
 {
  return lk[62] ?? GetString(62, 935, 20);
 }

 public static string af()
 {
  return lk[63] ?? GetString(63, 955, 16);
 }

 public static string aG()
 {
  return lk[64] ?? GetString(64, 971, 5);
 }

 public static string ag()
 {
  return lk[65] ?? GetString(65, 976, 25);
 }

 public static string aH()
 {
  return lk[66] ?? GetString(66, 1001, 23);
 }

 public static string ah()
 {
  return lk[67] ?? GetString(67, 1024, 19);
 }

 public static string aI()
 {
  return lk[68] ?? GetString(68, 1043, 8);
 }

 public static string ai()
 {
  return lk[69] ?? GetString(69, 1051, 32);
 }

 public static string aJ()
 {
  return lk[70] ?? GetString(70, 1083, 21);
 }

 public static string aj()
 {
  return lk[71] ?? GetString(71, 1104, 17);
 }

 public static string aK()
 {
  return lk[72] ?? GetString(72, 1121, 26);
 }

 public static string ak()
 {
  return lk[73] ?? GetString(73, 1147, 24);
 }

 public static string aL()
 {
  return lk[74] ?? GetString(74, 1171, 20);
 }

 public static string al()
 {
  return lk[75] ?? GetString(75, 1191, 31);
 }

 public static string aM()
 {
  return lk[76] ?? GetString(76, 1222, 12);
 }

 public static string am()
 {
  return lk[77] ?? GetString(77, 1234, 14);
 }

 public static string aN()
 {
  return lk[78] ?? GetString(78, 1248, 6);
 }

 public static string an()
 {
  return lk[79] ?? GetString(79, 1254, 27);
 }

 public static string aO()
 {
  return lk[80] ?? GetString(80, 1281, 20);
 }

 public static string ao()
 {
  return lk[81] ?? GetString(81, 1301, 22);
 }

 public static string aP()
 {
  // Covers only the two bytes at 1323 and 1324. This gives two ASCII chars, one char from a
  // two-byte sequence, or replacement chars if the bytes do not form valid UTF-8.
  return lk[82] ?? GetString(82, 1323, 2);
 }

 public static string ap()
 {
  return lk[83] ?? GetString(83, 1325, 11);
 }

 public static string aQ()
 {
  return lk[84] ?? GetString(84, 1336, 18);
 }

 public static string aq()
 {
  return lk[85] ?? GetString(85, 1354, 13);
 }

 public static string aR()
 {
  return lk[86] ?? GetString(86, 1367, 5);
 }

 public static string ar()
 {
  return lk[87] ?? GetString(87, 1372, 53);
 }

 public static string aS()
 {
  return lk[88] ?? GetString(88, 1425, 22);
 }

 public static string @as()
 {
  // The @ prefix lets the C# keyword as serve as the method name. Callers must write iu.@as() to
  // reach it.
  return lk[89] ?? GetString(89, 1447, 30);
 }

 public static string aT()
 {
  return lk[90] ?? GetString(90, 1477, 14);
 }

 public static string at()
 {
  return lk[91] ?? GetString(91, 1491, 39);
 }

 public static string aU()
 {
  return lk[92] ?? GetString(92, 1530, 20);
 }

 public static string au()
 {
  return lk[93] ?? GetString(93, 1550, 28);
 }

 public static string aV()
 {
  return lk[94] ?? GetString(94, 1578, 20);
 }

 public static string av()
 {
  return lk[95] ?? GetString(95, 1598, 28);
 }

 public static string aW()
 {
  return lk[96] ?? GetString(96, 1626, 47);
 }

 public static string aw()
 {
  return lk[97] ?? GetString(97, 1673, 18);
 }

 public static string aX()
 {
  return lk[98] ?? GetString(98, 1691, 28);
 }

 public static string ax()
 {
  return lk[99] ?? GetString(99, 1719, 24);
 }

 public static string aY()
 {
  return lk[100] ?? GetString(100, 1743, 32);
 }

 public static string ay()
 {
  return lk[101] ?? GetString(101, 1775, 18);
 }

 public static string aZ()
 {
  return lk[102] ?? GetString(102, 1793, 26);
 }

 public static string az()
 {
  return lk[103] ?? GetString(103, 1819, 20);
 }

 public static string BA()
 {
  return lk[104] ?? GetString(104, 1839, 28);
 }

 public static string Ba()
 {
  return lk[105] ?? GetString(105, 1867, 26);
 }

 public static string BB()
 {
  return lk[106] ?? GetString(106, 1893, 35);
 }

 public static string Bb()
 {
  return lk[107] ?? GetString(107, 1928, 24);
 }

 public static string BC()
 {
  return lk[108] ?? GetString(108, 1952, 33);
 }

 public static string Bc()
 {
  return lk[109] ?? GetString(109, 1985, 21);
 }

 public static string BD()
 {
  return lk[110] ?? GetString(110, 2006, 29);
 }

 public static string Bd()
 {
  return lk[111] ?? GetString(111, 2035, 24);
 }

 public static string BE()
 {
  return lk[112] ?? GetString(112, 2059, 35);
 }

 public static string Be()
 {
  return lk[113] ?? GetString(113, 2094, 2);
 }

 public static string BF()
 {
  return lk[114] ?? GetString(114, 2096, 21);
 }

 public static string Bf()
 {
  return lk[115] ?? GetString(115, 2117, 22);
 }

 public static string BG()
 {
  return lk[116] ?? GetString(116, 2139, 33);
 }

 public static string Bg()
 {
  return lk[117] ?? GetString(117, 2172, 22);
 }

 public static string BH()
 {
  return lk[118] ?? GetString(118, 2194, 33);
 }

 public static string Bh()
 {
  return lk[119] ?? GetString(119, 2227, 20);
 }

 public static string BI()
 {
  return lk[120] ?? GetString(120, 2247, 33);
 }

 public static string Bi()
 {
  return lk[121] ?? GetString(121, 2280, 26);
 }

 public static string BJ()
 {
  return lk[122] ?? GetString(122, 2306, 37);
 }

 public static string Bj()
 {
  return lk[123] ?? GetString(123, 2343, 20);
 }

 public static string BK()
 {
  return lk[124] ?? GetString(124, 2363, 31);
 }

 public static string Bk()
 {
  return lk[125] ?? GetString(125, 2394, 22);
 }

 public static string BL()
 {
  return lk[126] ?? GetString(126, 2416, 33);
 }

 public static string Bl()
 {
  return lk[127] ?? GetString(127, 2449, 28);
 }

 public static string BM()
 {
  return lk[128] ?? GetString(128, 2477, 40);
 }

 public static string Bm()
 {
  return lk[129] ?? GetString(129, 2517, 26);
 }

 public static string BN()
 {
  return lk[130] ?? GetString(130, 2543, 38);
 }

 public static string Bn()
 {
  return lk[131] ?? GetString(131, 2581, 23);
 }

 public static string BO()
 {
  return lk[132] ?? GetString(132, 2604, 34);
 }

 public static string Bo()
 {
  return lk[133] ?? GetString(133, 2638, 26);
 }

 public static string BP()
 {
  return lk[134] ?? GetString(134, 2664, 23);
 }

 public static string Bp()
 {
  return lk[135] ?? GetString(135, 2687, 38);
 }

 public static string BQ()
 {
  return lk[136] ?? GetString(136, 2725, 24);
 }

 public static string Bq()
 {
  return lk[137] ?? GetString(137, 2749, 21);
 }

 public static string BR()
 {
  return lk[138] ?? GetString(138, 2770, 24);
 }

 public static string Br()
 {
  return lk[139] ?? GetString(139, 2794, 21);
 }

 public static string BS()
 {
  return lk[140] ?? GetString(140, 2815, 22);
 }

 public static string Bs()
 {
  return lk[141] ?? GetString(141, 2837, 21);
 }

 public static string BT()
 {
  return lk[142] ?? GetString(142, 2858, 28);
 }

 public static string Bt()
 {
  return lk[143] ?? GetString(143, 2886, 25);
 }

 public static string BU()
 {
  return lk[144] ?? GetString(144, 2911, 22);
 }

 public static string Bu()
 {
  return lk[145] ?? GetString(145, 2933, 19);
 }

 public static string BV()
 {
  return lk[146] ?? GetString(146, 2952, 24);
 }

 public static string Bv()
 {
  return lk[147] ?? GetString(147, 2976, 21);
 }

 public static string BW()
 {
  return lk[148] ?? GetString(148, 2997, 30);
 }

 public static string Bw()
 {
  return lk[149] ?? GetString(149, 3027, 28);
 }

 public static string BX()
 {
  return lk[150] ?? GetString(150, 3055, 28);
 }

 public static string Bx()
 {
  return lk[151] ?? GetString(151, 3083, 26);
 }

 public static string BY()
 {
  return lk[152] ?? GetString(152, 3109, 25);
 }

 public static string By()
 {
  return lk[153] ?? GetString(153, 3134, 22);
 }

 public static string BZ()
 {
  return lk[154] ?? GetString(154, 3156, 15);
 }

 public static string Bz()
 {
  return lk[155] ?? GetString(155, 3171, 17);
 }

 public static string bA()
 {
  return lk[156] ?? GetString(156, 3188, 9);
 }

 public static string ba()
 {
  return lk[157] ?? GetString(157, 3197, 7);
 }

 public static string bB()
 {
  return lk[158] ?? GetString(158, 3204, 41);
 }

 public static string bb()
 {
  return lk[159] ?? GetString(159, 3245, 27);
 }

 public static string bC()
 {
  return lk[160] ?? GetString(160, 3272, 19);
 }

 public static string bc()
 {
  return lk[161] ?? GetString(161, 3291, 28);
 }

 public static string bD()
 {
  return lk[162] ?? GetString(162, 3319, 23);
 }

 public static string bd()
 {
  return lk[163] ?? GetString(163, 3342, 33);
 }

 public static string bE()
 {
  return lk[164] ?? GetString(164, 3375, 5);
 }

 public static string be()
 {
  return lk[165] ?? GetString(165, 3380, 5);
 }

 public static string bF()
 {
  return lk[166] ?? GetString(166, 3385, 61);
 }

 public static string bf()
 {
  return lk[167] ?? GetString(167, 3446, 22);
 }

 public static string bG()
 {
  return lk[168] ?? GetString(168, 3468, 31);
 }

 public static string bg()
 {
  return lk[169] ?? GetString(169, 3499, 49);
 }

 public static string bH()
 {
  return lk[170] ?? GetString(170, 3548, 28);
 }

 public static string bh()
 {
  return lk[171] ?? GetString(171, 3576, 27);
 }

 public static string bI()
 {
  return lk[172] ?? GetString(172, 3603, 10);
 }

 public static string bi()
 {
  return lk[173] ?? GetString(173, 3613, 54);
 }

 public static string bJ()
 {
  return lk[174] ?? GetString(174, 3667, 20);
 }

 public static string bj()
 {
  return lk[175] ?? GetString(175, 3687, 35);
 }

 public static string bK()
 {
  // The longest range in the table, 228 bytes covering 3722 through 3949. bk() resumes at 3950.
  return lk[176] ?? GetString(176, 3722, 228);
 }

 public static string bk()
 {
  return lk[177] ?? GetString(177, 3950, 27);
 }

 public static string bL()
 {
  return lk[178] ?? GetString(178, 3977, 22);
 }

 public static string bl()
 {
  return lk[179] ?? GetString(179, 3999, 8);
 }

 public static string bM()
 {
  return lk[180] ?? GetString(180, 4007, 27);
 }

 public static string bm()
 {
  return lk[181] ?? GetString(181, 4034, 18);
 }

 public static string bN()
 {
  return lk[182] ?? GetString(182, 4052, 27);
 }

 public static string bn()
 {
  return lk[183] ?? GetString(183, 4079, 6);
 }

 public static string bO()
 {
  return lk[184] ?? GetString(184, 4085, 44);
 }

 public static string bo()
 {
  return lk[185] ?? GetString(185, 4129, 33);
 }

 public static string bP()
 {
  return lk[186] ?? GetString(186, 4162, 33);
 }

 public static string bp()
 {
  // Covers one byte at 4195, so bQ() starts at 4196.
  return lk[187] ?? GetString(187, 4195, 1);
 }

 public static string bQ()
 {
  return lk[188] ?? GetString(188, 4196, 31);
 }

 public static string bq()
 {
  return lk[189] ?? GetString(189, 4227, 31);
 }

 public static string bR()
 {
  return lk[190] ?? GetString(190, 4258, 2);
 }

 public static string br()
 {
  return lk[191] ?? GetString(191, 4260, 26);
 }

 public static string bS()
 {
  return lk[192] ?? GetString(192, 4286, 24);
 }

 public static string bs()
 {
  return lk[193] ?? GetString(193, 4310, 36);
 }

 public static string bT()
 {
  return lk[194] ?? GetString(194, 4346, 36);
 }

 public static string bt()
 {
  return lk[195] ?? GetString(195, 4382, 30);
 }

 public static string bU()
 {
  // Begins at 4412 = 4382 + 30, the end of bt()'s range, which shows the running-offset rule in
  // the middle of the table.
  return lk[196] ?? GetString(196, 4412, 34);
 }

 public static string bu()
 {
  return lk[197] ?? GetString(197, 4446, 29);
 }

 public static string bV()
 {
  return lk[198] ?? GetString(198, 4475, 38);
 }

 public static string bv()
 {
  return lk[199] ?? GetString(199, 4513, 27);
 }

 public static string bW()
 {
  return lk[200] ?? GetString(200, 4540, 36);
 }

 public static string bw()
 {
  return lk[201] ?? GetString(201, 4576, 27);
 }

 public static string bX()
 {
  return lk[202] ?? GetString(202, 4603, 36);
 }

 public static string bx()
 {
  return lk[203] ?? GetString(203, 4639, 25);
 }

 public static string bY()
 {
  return lk[204] ?? GetString(204, 4664, 36);
 }

 public static string by()
 {
  return lk[205] ?? GetString(205, 4700, 31);
 }

 public static string bZ()
 {
  return lk[206] ?? GetString(206, 4731, 40);
 }

 public static string bz()
 {
  return lk[207] ?? GetString(207, 4771, 25);
 }

 public static string CA()
 {
  return lk[208] ?? GetString(208, 4796, 34);
 }

 public static string Ca()
 {
  return lk[209] ?? GetString(209, 4830, 27);
 }

 public static string CB()
 {
  return lk[210] ?? GetString(210, 4857, 36);
 }

 public static string Cb()
 {
  return lk[211] ?? GetString(211, 4893, 33);
 }

 public static string CC()
 {
  return lk[212] ?? GetString(212, 4926, 43);
 }

 public static string Cc()
 {
  return lk[213] ?? GetString(213, 4969, 31);
 }

 public static string CD()
 {
  return lk[214] ?? GetString(214, 5000, 41);
 }

 public static string Cd()
 {
  return lk[215] ?? GetString(215, 5041, 28);
 }

 public static string CE()
 {
  return lk[216] ?? GetString(216, 5069, 37);
 }

 public static string Ce()
 {
  return lk[217] ?? GetString(217, 5106, 31);
 }

 public static string CF()
 {
  return lk[218] ?? GetString(218, 5137, 43);
 }

 public static string Cf()
 {
  return lk[219] ?? GetString(219, 5180, 29);
 }

 public static string CG()
 {
  return lk[220] ?? GetString(220, 5209, 41);
 }

 public static string Cg()
 {
  return lk[221] ?? GetString(221, 5250, 29);
 }

 public static string CH()
 {
  return lk[222] ?? GetString(222, 5279, 41);
 }

 public static string Ch()
 {
  return lk[223] ?? GetString(223, 5320, 27);
 }

 public static string CI()
 {
  return lk[224] ?? GetString(224, 5347, 41);
 }

 public static string Ci()
 {
  return lk[225] ?? GetString(225, 5388, 33);
 }

 public static string CJ()
 {
  return lk[226] ?? GetString(226, 5421, 45);
 }

 public static string Cj()
 {
  return lk[227] ?? GetString(227, 5466, 27);
 }

 public static string CK()
 {
  return lk[228] ?? GetString(228, 5493, 39);
 }

 public static string Ck()
 {
  return lk[229] ?? GetString(229, 5532, 29);
 }

 public static string CL()
 {
  return lk[230] ?? GetString(230, 5561, 41);
 }

 public static string Cl()
 {
  return lk[231] ?? GetString(231, 5602, 35);
 }

 public static string CM()
 {
  return lk[232] ?? GetString(232, 5637, 48);
 }

 public static string Cm()
 {
  return lk[233] ?? GetString(233, 5685, 33);
 }

 public static string CN()
 {
  return lk[234] ?? GetString(234, 5718, 46);
 }

 public static string Cn()
 {
  return lk[235] ?? GetString(235, 5764, 30);
 }

 public static string CO()
 {
  return lk[236] ?? GetString(236, 5794, 42);
 }

 public static string Co()
 {
  return lk[237] ?? GetString(237, 5836, 33);
 }

 public static string CP()
 {
  return lk[238] ?? GetString(238, 5869, 33);
 }

 public static string Cp()
 {
  return lk[239] ?? GetString(239, 5902, 31);
 }

 public static string CQ()
 {
  return lk[240] ?? GetString(240, 5933, 31);
 }

 public static string Cq()
 {
  return lk[241] ?? GetString(241, 5964, 31);
 }

 public static string CR()
 {
  return lk[242] ?? GetString(242, 5995, 31);
 }

 public static string Cr()
 {
  return lk[243] ?? GetString(243, 6026, 29);
 }

 public static string CS()
 {
  return lk[244] ?? GetString(244, 6055, 31);
 }

 public static string Cs()
 {
  return lk[245] ?? GetString(245, 6086, 35);
 }

 public static string CT()
 {
  return lk[246] ?? GetString(246, 6121, 35);
 }

 public static string Ct()
 {
  return lk[247] ?? GetString(247, 6156, 29);
 }

 public static string CU()
 {
  return lk[248] ?? GetString(248, 6185, 29);
 }

 public static string Cu()
 {
  return lk[249] ?? GetString(249, 6214, 31);
 }

 public static string CV()
 {
  return lk[250] ?? GetString(250, 6245, 31);
 }

 public static string Cv()
 {
  return lk[251] ?? GetString(251, 6276, 37);
 }

 public static string CW()
 {
  return lk[252] ?? GetString(252, 6313, 38);
 }

 public static string Cw()
 {
  return lk[253] ?? GetString(253, 6351, 35);
 }

 public static string CX()
 {
  return lk[254] ?? GetString(254, 6386, 36);
 }

 public static string Cx()
 {
  return lk[255] ?? GetString(255, 6422, 32);
 }

 public static string CY()
 {
  return lk[256] ?? GetString(256, 6454, 32);
 }

 public static string Cy()
 {
  return lk[257] ?? GetString(257, 6486, 16);
 }

 public static string CZ()
 {
  return lk[258] ?? GetString(258, 6502, 10);
 }

 public static string Cz()
 {
  return lk[259] ?? GetString(259, 6512, 6);
 }

 public static string cA()
 {
  return lk[260] ?? GetString(260, 6518, 6);
 }

 public static string ca()
 {
  // A 70-byte range from 6524 through 6593. Offsets are absolute positions in lj, not positions
  // relative to a neighbour. Inserting or resizing a string inside lj means raising the offset of
  // every later accessor by the same number of bytes. An entry appended after the last one would
  // start at 8349 and take slot 375, and lk would then need 376 elements.
  return lk[261] ?? GetString(261, 6524, 70);
 }

 public static string cB()
 {
  return lk[262] ?? GetString(262, 6594, 16);
 }

 public static string cb()
 {
  return lk[263] ?? GetString(263, 6610, 10);
 }

 public static string cC()
 {
  return lk[264] ?? GetString(264, 6620, 21);
 }

 public static string cc()
 {
  return lk[265] ?? GetString(265, 6641, 17);
 }

 public static string cD()
 {
  return lk[266] ?? GetString(266, 6658, 11);
 }

 public static string cd()
 {
  return lk[267] ?? GetString(267, 6669, 6);
 }

 public static string cE()
 {
  return lk[268] ?? GetString(268, 6675, 25);
 }

 public static string ce()
 {
  return lk[269] ?? GetString(269, 6700, 19);
 }

 public static string cF()
 {
  return lk[270] ?? GetString(270, 6719, 13);
 }

 public static string cf()
 {
  return lk[271] ?? GetString(271, 6732, 5);
 }

 public static string cG()
 {
  return lk[272] ?? GetString(272, 6737, 68);
 }

 public static string cg()
 {
  return lk[273] ?? GetString(273, 6805, 23);
 }

 public static string cH()
 {
  return lk[274] ?? GetString(274, 6828, 18);
 }

 public static string ch()
 {
  return lk[275] ?? GetString(275, 6846, 44);
 }

 public static string cI()
 {
  return lk[276] ?? GetString(276, 6890, 14);
 }

 public static string ci()
 {
  return lk[277] ?? GetString(277, 6904, 16);
 }

 public static string cJ()
 {
  return lk[278] ?? GetString(278, 6920, 5);
 }

 public static string cj()
 {
  return lk[279] ?? GetString(279, 6925, 32);
 }

 public static string cK()
 {
  return lk[280] ?? GetString(280, 6957, 10);
 }

 public static string ck()
 {
  return lk[281] ?? GetString(281, 6967, 10);
 }

 public static string cL()
 {
  return lk[282] ?? GetString(282, 6977, 3);
 }

 public static string cl()
 {
  return lk[283] ?? GetString(283, 6980, 23);
 }

 public static string cM()
 {
  return lk[284] ?? GetString(284, 7003, 17);
 }

 public static string cm()
 {
  return lk[285] ?? GetString(285, 7020, 16);
 }

 public static string cN()
 {
  return lk[286] ?? GetString(286, 7036, 4);
 }

 public static string cn()
 {
  // Covers 81 bytes, 7040 through 7120, and is the second-longest range after bK().
  return lk[287] ?? GetString(287, 7040, 81);
 }

 public static string cO()
 {
  return lk[288] ?? GetString(288, 7121, 24);
 }

 public static string co()
 {
  return lk[289] ?? GetString(289, 7145, 26);
 }

 public static string cP()
 {
  return lk[290] ?? GetString(290, 7171, 45);
 }

 public static string cp()
 {
  return lk[291] ?? GetString(291, 7216, 23);
 }

 public static string cQ()
 {
  return lk[292] ?? GetString(292, 7239, 36);
 }

 public static string cq()
 {
  return lk[293] ?? GetString(293, 7275, 57);
 }

 public static string cR()
 {
  return lk[294] ?? GetString(294, 7332, 29);
 }

 public static string cr()
 {
  return lk[295] ?? GetString(295, 7361, 38);
 }

 public static string cS()
 {
  return lk[296] ?? GetString(296, 7399, 9);
 }

 public static string cs()
 {
  return lk[297] ?? GetString(297, 7408, 43);
 }

 public static string cT()
 {
  return lk[298] ?? GetString(298, 7451, 22);
 }

 public static string ct()
 {
  return lk[299] ?? GetString(299, 7473, 26);
 }

 public static string cU()
 {
  return lk[300] ?? GetString(300, 7499, 44);
 }

 public static string cu()
 {
  return lk[301] ?? GetString(301, 7543, 17);
 }

 public static string cV()
 {
  return lk[302] ?? GetString(302, 7560, 3);
 }

 public static string cv()
 {
  return lk[303] ?? GetString(303, 7563, 11);
 }

 public static string cW()
 {
  return lk[304] ?? GetString(304, 7574, 14);
 }

 public static string cw()
 {
  return lk[305] ?? GetString(305, 7588, 9);
 }

 public static string cX()
 {
  return lk[306] ?? GetString(306, 7597, 11);
 }

 public static string cx()
 {
  return lk[307] ?? GetString(307, 7608, 8);
 }

 public static string cY()
 {
  return lk[308] ?? GetString(308, 7616, 20);
 }

 public static string cy()
 {
  return lk[309] ?? GetString(309, 7636, 9);
 }

 public static string cZ()
 {
  return lk[310] ?? GetString(310, 7645, 15);
 }

 public static string cz()
 {
  return lk[311] ?? GetString(311, 7660, 13);
 }

 public static string DA()
 {
  return lk[312] ?? GetString(312, 7673, 18);
 }

 public static string Da()
 {
  return lk[313] ?? GetString(313, 7691, 8);
 }

 public static string DB()
 {
  // From slot 314 through slot 338 the ranges alternate between 6 and 2 bytes. For example, DB()
  // reads 6 bytes at 7699, Db() reads 2 at 7705, and DC() starts at 7707. Changing any one length
  // in this run shifts every offset after it.
  return lk[314] ?? GetString(314, 7699, 6);
 }

 public static string Db()
 {
  return lk[315] ?? GetString(315, 7705, 2);
 }

 public static string DC()
 {
  return lk[316] ?? GetString(316, 7707, 6);
 }

 public static string Dc()
 {
  return lk[317] ?? GetString(317, 7713, 2);
 }

 public static string DD()
 {
  return lk[318] ?? GetString(318, 7715, 6);
 }

 public static string Dd()
 {
  return lk[319] ?? GetString(319, 7721, 2);
 }

 public static string DE()
 {
  return lk[320] ?? GetString(320, 7723, 6);
 }

 public static string De()
 {
  return lk[321] ?? GetString(321, 7729, 2);
 }

 public static string DF()
 {
  return lk[322] ?? GetString(322, 7731, 6);
 }

 public static string Df()
 {
  return lk[323] ?? GetString(323, 7737, 2);
 }

 public static string DG()
 {
  return lk[324] ?? GetString(324, 7739, 6);
 }

 public static string Dg()
 {
  return lk[325] ?? GetString(325, 7745, 2);
 }

 public static string DH()
 {
  return lk[326] ?? GetString(326, 7747, 6);
 }

 public static string Dh()
 {
  return lk[327] ?? GetString(327, 7753, 2);
 }

 public static string DI()
 {
  return lk[328] ?? GetString(328, 7755, 6);
 }

 public static string Di()
 {
  return lk[329] ?? GetString(329, 7761, 2);
 }

 public static string DJ()
 {
  return lk[330] ?? GetString(330, 7763, 6);
 }

 public static string Dj()
 {
  return lk[331] ?? GetString(331, 7769, 2);
 }

 public static string DK()
 {
  return lk[332] ?? GetString(332, 7771, 6);
 }

 public static string Dk()
 {
  return lk[333] ?? GetString(333, 7777, 2);
 }

 public static string DL()
 {
  return lk[334] ?? GetString(334, 7779, 6);
 }

 public static string Dl()
 {
  return lk[335] ?? GetString(335, 7785, 2);
 }

 public static string DM()
 {
  return lk[336] ?? GetString(336, 7787, 6);
 }

 public static string Dm()
 {
  return lk[337] ?? GetString(337, 7793, 2);
 }

 public static string DN()
 {
  return lk[338] ?? GetString(338, 7795, 6);
 }

 public static string Dn()
 {
  // Ends the alternating run with an 8-byte range at 7801, which is why DO() starts at 7809.
  return lk[339] ?? GetString(339, 7801, 8);
 }

 public static string DO()
 {
  return lk[340] ?? GetString(340, 7809, 8);
 }

 public static string Do()
 {
  return lk[341] ?? GetString(341, 7817, 6);
 }

 public static string DP()
 {
  return lk[342] ?? GetString(342, 7823, 6);
 }

 public static string Dp()
 {
  return lk[343] ?? GetString(343, 7829, 6);
 }

 public static string DQ()
 {
  return lk[344] ?? GetString(344, 7835, 6);
 }

 public static string Dq()
 {
  // Begins four consecutive 8-byte ranges, at 7841, 7849, 7857 and 7865. Ds() then follows at
  // 7873.
  return lk[345] ?? GetString(345, 7841, 8);
 }

 public static string DR()
 {
  return lk[346] ?? GetString(346, 7849, 8);
 }

 public static string Dr()
 {
  return lk[347] ?? GetString(347, 7857, 8);
 }

 public static string DS()
 {
  return lk[348] ?? GetString(348, 7865, 8);
 }

 public static string Ds()
 {
  return lk[349] ?? GetString(349, 7873, 6);
 }

 public static string DT()
 {
  // A single byte at 7879. Dt() starts right after it at 7880.
  return lk[350] ?? GetString(350, 7879, 1);
 }

 public static string Dt()
 {
  return lk[351] ?? GetString(351, 7880, 5);
 }

 public static string DU()
 {
  return lk[352] ?? GetString(352, 7885, 4);
 }

 public static string Du()
 {
  return lk[353] ?? GetString(353, 7889, 5);
 }

 public static string DV()
 {
  return lk[354] ?? GetString(354, 7894, 4);
 }

 public static string Dv()
 {
  return lk[355] ?? GetString(355, 7898, 26);
 }

 public static string DW()
 {
  return lk[356] ?? GetString(356, 7924, 10);
 }

 public static string Dw()
 {
  return lk[357] ?? GetString(357, 7934, 4);
 }

 public static string DX()
 {
  return lk[358] ?? GetString(358, 7938, 29);
 }

 public static string Dx()
 {
  return lk[359] ?? GetString(359, 7967, 3);
 }

 public static string DY()
 {
  return lk[360] ?? GetString(360, 7970, 21);
 }

 public static string Dy()
 {
  return lk[361] ?? GetString(361, 7991, 23);
 }

 public static string DZ()
 {
  return lk[362] ?? GetString(362, 8014, 29);
 }

 public static string Dz()
 {
  return lk[363] ?? GetString(363, 8043, 16);
 }

 public static string dA()
 {
  return lk[364] ?? GetString(364, 8059, 34);
 }

 public static string da()
 {
  return lk[365] ?? GetString(365, 8093, 35);
 }

 public static string dB()
 {
  return lk[366] ?? GetString(366, 8128, 17);
 }

 public static string db()
 {
  return lk[367] ?? GetString(367, 8145, 22);
 }

 public static string dC()
 {
  return lk[368] ?? GetString(368, 8167, 21);
 }

 public static string dc()
 {
  return lk[369] ?? GetString(369, 8188, 21);
 }

 public static string dD()
 {
  return lk[370] ?? GetString(370, 8209, 29);
 }

 public static string dd()
 {
  return lk[371] ?? GetString(371, 8238, 29);
 }

 public static string dE()
 {
  return lk[372] ?? GetString(372, 8267, 33);
 }

 public static string de()
 {
  return lk[373] ?? GetString(373, 8300, 19);
 }

 public static string dF()
 {
  // The last slot, 374, covering bytes 8319 through 8348. This range sets the minimum size of lj
  // at 8349 bytes; a shorter array makes the first call here throw ArgumentOutOfRangeException
  // from the decoder.
  return lk[374] ?? GetString(374, 8319, 30);
 }
}
