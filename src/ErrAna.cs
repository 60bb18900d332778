/*
 * Turns a TeX error log into Japanese messages kept in shared static arrays. ErrDetectProc reads
 * the log and stores up to three error blocks in gErrStr slots 0-8, 9-17 and 18-26. Each block is
 * a line starting with "!" plus up to eight following lines. It also keeps the line before the
 * first "!" in slot 28. ErrMessages must run next: it resets gErrIndex and gErrLine, rewrites each
 * block header through IndexErr, LaTeXErr and IdErr, and lets ErrLine turn "l." lines into line
 * notes. WTeXErrRead then uses the first error's code in gErrIndex[0] to show the matching block
 * of a second, counted file in the note window.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace WTeXEdit2016
{
    class ErrAna
    {
        /// <summary>
        /// Slot 0 holds the first error's code from IndexErr, 0 when unrecognised. Slots 1-3 hold
        /// the gErrStr slot of the "l." line in each block, or that block's first line after its
        /// header (1, 10, 19) when there is none.
        /// </summary>
        public static int[] gErrIndex = new int[4];
        /// <summary>
        /// Slots 0-8, 9-17 and 18-26 each hold one error block, header first. Slot 27 holds the
        /// source text after the first error's line number, and slot 28 the log line that came
        /// before the first "!".
        /// </summary>
        public static string[] gErrStr = new string[30];
        /// <summary>
        /// Input line number of the first error: 0 when no "l." line was found, -1 when that line
        /// carries no number.
        /// </summary>
        public static int gErrLine;

        /// <summary>
        /// The first two lines of the file are comma-separated counts: 21 values, then 13. Lines
        /// not starting with "*" are counted across the rest of the file, and the block belonging
        /// to error code gErrIndex[0] is shown. For example, with counts 3,4,2 and code 3, k=9 and
        /// l=9-2+1=8, so lines 8 and 9 are shown.
        /// </summary>
        public void WTeXErrRead(string FileName)
        {// TeXで詳細ログが作成できないときの処理 2006/03/17
            int j, k, l, L1, L2;
            int[] FileLen = new int[35];
            string str, str2;
            if (Program.MFTeX.frmNote != null)
            {
                Program.MFTeX.frmNote.txtNote.Text = "";
            }

            try
            {
                using System.IO.StreamReader cReader = new System.IO.StreamReader(FileName);

                str = cReader.ReadLine();

                // L1 is the 1-based start of a field and L2 the 1-based position of the comma
                // ending it, or 0 when there is none, in which case the rest of the line is taken.
                // For "3,4,2", L2 goes 2, 4, 0 and the fields read are "3", "4", "2".
                L1 = 0; L2 = 0;
                for (int i = 0; i < 21; i++)
                {
                    L1 = L2 + 1;
                    L2 = str.IndexOf(",", L1) + 1;
                    if (L2 == 0)
                    {
                        str2 = Program.Right(str, str.Length - L1 + 1);
                    }
                    else
                    {
                        str2 = Program.Mid(str, L1, L2 - L1);
                    }
                    FileLen[i] = Convert.ToInt32(str2);
                }


                str = cReader.ReadLine();
                L1 = 0; L2 = 0;
                for (int i = 21; i < 34; i++)
                {
                    L1 = L2 + 1;
                    L2 = str.IndexOf(",", L1) + 1;
                    if (L2 == 0)
                    {
                        str2 = Program.Right(str, str.Length - L1 + 1);
                    }
                    else
                    {
                        str2 = Program.Mid(str, L1, L2 - L1);
                    }
                    FileLen[i] = Convert.ToInt32(str2);
                }

                // k sums the counts up to and including code gErrIndex[0], so the wanted block is
                // the last FileLen[code-1] of those lines. gErrIndex[0] must be 1 to 34 to index
                // FileLen.
                k = 0;
                for (int i = 0; i < gErrIndex[0]; i++)
                {
                    k = k + FileLen[i];
                }
                l = k - FileLen[gErrIndex[0] - 1] + 1;
                j = 0;

                // The window check comes after both count lines are parsed. Without the window,
                // the reader is closed and the user is asked to show the log first.
                if (Program.MFTeX.frmNote == null)
                {
                    cReader.Close();
                    System.Windows.Forms.MessageBox.Show("ログファイルの表示をしてからもう一度試みて下さい。");
                    return;
                }
                // Lines starting with "*" are neither counted nor shown. Counted lines before l
                // are only read past, and the loop stops once the k-th counted line has been
                // appended.
                do
                {
                    str = cReader.ReadLine();

                    if (Program.Left (str, 1) != "*")
                    {
                        j++;
                        if (j >= l)
                        {
                            Program.MFTeX.frmNote.txtNote.Text = Program.MFTeX.frmNote.txtNote.Text + str + "\r\n";
                        }
                    }

                } while (j < k);

                cReader.Close();

                Program.MFTeX.frmNote.txtNote.SelectionStart = 0;
            }
            catch (System.IO.FileNotFoundException e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message + "\r\n ﾌｧｲﾙ名: " + FileName + "\r\n Error occured at Func. WTeXErrRead");
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message + "\r\n ﾌｧｲﾙ名: " + FileName + "\r\n Error occured at Func. WTeXErrRead");
            }

        }

        /// <summary>
        /// Fills gErrStr from a TeX log, clearing the block slots first. Lines before the first "!"
        /// only feed slot 28. A failure to open or read the file is reported in a message box, and
        /// the slots keep whatever was stored so far.
        /// </summary>
        public static void ErrDetectProc(string FileName)
        {
            int PosEr, l;
            string Er;

            PosEr = -1;
            l = -1;
            Er = "";

            for (int k = 0; k <= 27; k++)
            {
                gErrStr[k] = "";
            }

            // ファイル(.err)を開く
            try
            {
                System.IO.StreamReader cReader = new System.IO.StreamReader(FileName);

                while (cReader.Peek() >= 0)
                {

                    // PosEr is the 0-based block number. A fourth "!" line still passes the test
                    // below and is stored at 3*9 = 27, and the loop then stops here.
                    if (PosEr >= 3)
                    {
                        break;
                    }

                    // Until the first "!" appears, slot 28 takes the previous line before the next
                    // one is read. So when the "!" line arrives, it holds the line just before it,
                    // or "" if the file starts with "!".
                    if (PosEr == -1)
                    {
                        gErrStr[28] = Er;
                    }

                    Er = cReader.ReadLine();

                    // A header goes to slot PosEr*9 (0, 9 or 18) and sets l there. Each later line
                    // moves l on by one until the block's last slot (8, 17, 26) is filled; further
                    // lines are dropped until the next "!".
                    if ((Program.Left(Er, 1) == "!") & (PosEr < 3))
                    {
                        PosEr++;
                        l = PosEr * 9;
                        gErrStr[l] = Er;
                    }
                    else if (PosEr == 0 & l < 8)
                    {
                        l++;
                        gErrStr[l] = Er;
                    }
                    else if (PosEr == 1 & l < 17)
                    {
                        l++;
                        gErrStr[l] = Er;
                    }
                    else if (PosEr == 2 & l < 26)
                    {
                        l++;
                        gErrStr[l] = Er;
                    }
                } // Loop while
          
                cReader.Close();
            }
            catch (System.IO.FileNotFoundException e1)
            {
                string str1 = "ｺﾝﾊﾟｲﾙが行われていない可能性があります.\r\n LaTeX ｺﾝﾊﾟｲﾗを再駆動してみて下さい.\r\n";

                System.Windows.Forms.MessageBox.Show(e1.Message + str1 + FileName + ", ErrDetectProc");
            }
            catch (Exception e2)
            {
                string str2 = " .exe ﾌｧｲﾙの置かれているﾊﾟｽが正しく設定されていない可能性があります.\r\n ｵﾌﾟｼｮﾝをﾁｪｯｸしてみて下さい.";
                System.Windows.Forms.MessageBox.Show(e2.Message + str2);
            }

        }

        /// <summary>
        /// Works on what ErrDetectProc left in gErrStr, so it must run after it. Every non-empty
        /// header is rewritten, but only the first block's code is kept.
        /// </summary>
        public static void ErrMessages()
        {
            int Ip;
            int iL = 0;

            gErrIndex[0] = 0;
            gErrIndex[1] = 0;
            gErrIndex[2] = 0;
            gErrIndex[3] = 0;
            gErrLine = 0;

            // i walks the header slots 0, 9 and 18. An empty header means that block was never
            // read.
            for (int i = 0; i <= 18; i += 9)
            {
                if (gErrStr[i] != "")
                {
                    iL = IndexErr(Program.Mid(gErrStr[i], 3, 6), i);
                    ErrLine(i);
                    if (i == 0)
                    {
                        gErrIndex[0] = iL;
                    }
                }
            }

            // Reached when the first block had no "l." line or there was no first error. There is
            // then no line-number text, except in the code 30 case below.
            if (gErrIndex[1] == 0)
            {
                gErrStr[27] = "";
                gErrIndex[1] = 1;
                // Code 30 is the "File ended" case of the first error. The text before the error then
                // comes from the line preceding the first "!", with a trailing "\par" cut off.
                if (gErrIndex[0] == 30)
                {
                    // Only a "\par" starting at index 1 is found, and only in a line of five or
                    // more characters. Otherwise the last 5 characters ("\par" and the space TeX
                    // writes after it) are dropped, and a shorter line leaves nothing.
                    Ip = gErrStr[28].Length < 5 ? -1 : gErrStr[28].IndexOf("\\par", 1, 4);
                    if (Ip < 0)
                    {
                        Ip = gErrStr[28].Length - 4;
                    }
                    // Ip-1 leading characters are kept. For a 20-character line without "\par" at
                    // index 1, Ip is 16 and 15 characters remain; a match at index 1 gives Ip-1 =
                    // 0 and an empty result.
                    gErrStr[28] = Program.Left(gErrStr[28], Math.Max(Ip - 1, 0));
                    gErrStr[27] = gErrStr[28];
                }
            }

            if (gErrIndex[2] == 0)
            {
                gErrIndex[2] = 10;
            }

            if (gErrIndex[3] == 0)
            {
                gErrIndex[3] = 19;
            }
        }

        /// <summary>
        /// Scans the eight lines after header slot i for TeX's "l." line marker, records which slot
        /// held it, and overwrites that line with a Japanese note naming the input line. For the
        /// first block it also sets gErrLine and slot 27.
        /// </summary>
        private static void ErrLine(int i)
        {
            int Ip, L;
            string El;

            for (int k = i + 1; k <= i + 8; k++)
            {
                if (Program.Left(gErrStr[k], 2) == "l.")
                {
                    L = gErrStr[k].Length;
                    // The number runs from index 2 to the first space at or after index 3. For
                    // "l.12 \foo", Ip is 4 and El is "12". With no space the rest of the line is
                    // taken, and a bare "l." gives "".
                    Ip = gErrStr[k].IndexOf(" ", 3);
                    if (Ip != -1)
                    {
                        El = Program.Mid(gErrStr[k], 3, Ip - 2);
                    }
                    else
                    {
                        El = Program.Mid(gErrStr[k], 3, L - 2);
                    }

                    // If a block holds several "l." lines, the last one decides these values.
                    if (i == 0)
                    {
                        gErrIndex[1] = k;
                        if (El != "")
                        {
                            gErrLine = Convert.ToInt32(El);
                            // Keeps the L-Ip-1 characters after that space: "l.12 \foo" has L=9,
                            // so 4 characters remain, "\foo". El must be all digits for the
                            // Convert.ToInt32 call above.
                            gErrStr[27] = Program.Right(gErrStr[k], L - Ip - 1);
                        }
                        else
                        {
                            gErrLine = -1;
                            gErrStr[27] = "";
                        }

                    }
                    if (i == 9)
                    {
                        gErrIndex[2] = k;
                    }
                    if (i == 18)
                    {
                        gErrIndex[3] = k;
                    }

                    gErrStr[k] = "入力行 " + El + " で発生.";
                }
            }


        }

        /// <summary>
        /// Picks a code from the six characters after TeX's "! " in header slot i and lets IdErr
        /// rewrite the header. Unmatched keys, and sub-cases with no branch below, return 0 and
        /// leave the header as read.
        /// </summary>
        private static int IndexErr(string Em, int i)
        {
            int Ip, Ip2, iLen;
            int iErr = 0;
            string EmWd, EmWd2;
            iLen = gErrStr[i].Length;

            switch (Em)
            {
                case "Missin":
                    // For "! Missing $ inserted.", the word ends at the space at index 11. EmWd is
                    // therefore "$", and EmWd2, the three characters after that space, is "ins".
                    Ip = gErrStr[i].IndexOf(" ", 11);
                    EmWd = Program.Mid(gErrStr[i], 11, Ip - 10);
                    EmWd2 = Program.Mid(gErrStr[i], Ip + 2, 3);

                    switch (EmWd)
                    {
                        case "$":
                            iErr = IdErr(1, i, 0, 0, EmWd, "が欠落しています.");
                            break;
                        case "{":
                            iErr = IdErr(2, i, 0, 0, EmWd, "が欠落しています.");
                            break;
                        case "}":
                            iErr = IdErr(3, i, 0, 0, EmWd, "が欠落しています.");
                            break;
                        case "number,":
                            iErr = IdErr(4, i, 0, 0, "ｺﾏﾝﾄﾞ引数(数字)が欠落.\r\n　0 を想定します.", "");
                            break;
                        default:
                            iErr = IdErr(20, i, 0, 0, EmWd, "が欠落しています.");
                            break;
                    }

                    if (EmWd2 == "ins")
                    {
                        gErrStr[i] = gErrStr[i] + "\r\n　これを挿入しました.";
                    }

                    break;

                case "Extra ":
                    // Ip is the length of the word starting at index 8. For "! Extra }, or
                    // forgotten $.", Ip is 2 and EmWd is "},", and the space at 23 leads to the
                    // fragment "$.". For "! Extra \else." there is no space, so Ip is -9 and the
                    // else branch keeps everything from index 8.
                    Ip = gErrStr[i].IndexOf(" ", 9) - 8;
                    EmWd = Program.Mid(gErrStr[i], 9, Ip);
                    if (Ip >= 2)
                    {
                        if (EmWd == "},")
                        {
                            Ip2 = gErrStr[i].IndexOf(" ", Ip + 14);
                            iErr = IdErr(5, i, Ip2 + 2, iLen - Ip2, "余分な } があるか \r\n　又は ", " を忘れています.");
                        }
                        else if (EmWd == "alignment")
                        {
                            iErr = IdErr(5, i, 0, 0, "余分な配列ﾗﾍﾞﾙがあったので \\cr に換えました.", "");
                        }

                    }
                    else
                    {
                        iErr = IdErr(5, i, iLen - 8, 0, "余分な ", " があります.");
                    }
                    break;

                case "Undefi":
                    iErr = IdErr(6, i, 0, 0, "定義されていないｺﾏﾝﾄﾞ \r\n", "　があります.");
                    break;

                case "Too ma":
                    iErr = IdErr(7, i, 12, 1, "", "が多すぎます.");
                    break;

                case "Paragr":
                    // For "! Paragraph ended before \foo was complete.", the space after the name
                    // is at 29. That gives Ip = 5 and the fragment "\foo " from index 25.
                    Ip = gErrStr[i].IndexOf(" ", 26) - 24;
                    iErr = IdErr(8, i, 26, Ip, "", "の完結前に \r\n 　段落が終わっています.");
                    break;

                case "Double":
                    if (Program.Mid(gErrStr[i], 10, 9) == "subscript")
                    {
                        EmWd = "下付き";
                    }
                    else
                    {
                        EmWd = "上付き";
                    }
                    iErr = IdErr(9, i, 0, 0, EmWd + "の重複は不可です.", "");
                    break;

                case "I can'":
                    if (Program.Mid(gErrStr[i], 11, 4) == "find")
                    {
                        // The file name stands between "`" and "'", from position 22.
                        iErr = IdErr(10, i, 22, gErrStr[i].IndexOf("'", 21) - 21, "ﾌｧｲﾙ ", " が \r\n  見つかりません.");
                    }
                    else
                    {
                        iErr = IdErr(11, i, 26, gErrStr[i].IndexOf("'", 25) - 25, "ﾌｧｲﾙ ", " に \r\n  書込みできません.");
                    }
                    break;

                case "Displa":
                    iErr = IdErr(12, i, 0, 0, "数式表示の終端には$$が必要.", "");
                    break;

                case "Text l":
                    iErr = IdErr(13, i, 0, 0, "入力行中に処理不能の文字 \r\n  またはｺｰﾄﾞがあります.", "");
                    break;

                case "You ca":
                    // For "! You can't use `\hbox' in vertical mode.", Ip is 24 and Ip2 is 36.
                    // EmWd2 is then "vertical", and the fragment, 7 characters from index 16, is
                    // "`\hbox'".
                    Ip = gErrStr[i].IndexOf(" ", 17) + 1;
                    Ip2 = gErrStr[i].IndexOf(" ", Ip + 4) + 1;
                    EmWd2 = Program.Mid(gErrStr[i], Ip + 4, Ip2 - Ip - 4);
                    iErr = IdErr(14, i, 17, Ip - 17, EmWd2 + "ﾓｰﾄﾞでは \r\n", "  は使用できません.");
                    break;

                case "Illega":
                    if (Program.Mid(gErrStr[i], 11, 4) == "unit")
                    {
                        // In "! Illegal unit of measure (pt inserted).", the two characters from
                        // index 27 are the assumed unit, "pt". Other "Illegal" messages have no
                        // branch and keep code 0.
                        iErr = IdErr(15, i, 28, 2, "ｻｲｽﾞの単位が違います. \r\n  単位は", "として扱います.");
                    }
                    break;

                case "Emerge":
                    iErr = IdErr(16, i, 0, 0, "緊急操作による停止.", "");
                    break;

                case "Improp":
                    iErr = IdErr(17, i, iLen - 11, 0, "この指定は不適切です. \r\n", "");
                    break;

                case "Invali":
                    iErr = IdErr(18, i, iLen - 10, 0, "このコードは使用できません.\r\n", "");
                    break;

                case "Mispla":
                    iErr = IdErr(19, i, iLen - 12, 0, "書かれた位置が正しくありません.\r\n", "");
                    break;

                case "Not tw":
                    iErr = IdErr(21, i, 0, 0, "この場所では2ﾊﾞｲﾄ系文字記号は使用できません.", "");
                    break;

                case "File e":
                    iErr = IdErr(30, i, iLen - 12, 0, "ﾌｧｲﾙ終端まで読んでも対応する記号が現れません. \r\n", "");
                    break;

                case "Argume":
                    Ip = gErrStr[i].IndexOf(" ", 15);
                    iErr = IdErr(33, i, 15, Ip - 14, "", "の引数に余分な } (中括弧)があります.");
                    break;

                case "LaTeX ":
                    // LaTeX's own errors open with "! LaTeX Error: ". Their message text starts at
                    // index 15 and is handed to LaTeXErr.
                    if (Program.Mid(gErrStr[i], 9, 6) == "Error:")
                    {
                        iErr = LaTeXErr(i);
                    }
                    break;

                default:
                    break;
            }
            return iErr;
        }

        /// <summary>
        /// Replaces header slot i with a prefix, Em1, a piece cut from the header, and Em3, and
        /// returns iE unchanged as the code. The prefix is the LaTeX form when "Error:" stands at
        /// index 8, else " ! ". An n1 of 0 cuts nothing; an n2 of 0 takes the last n1 characters;
        /// otherwise n2 characters are taken from position n1, which is index n1-1.
        /// </summary>
        private static int IdErr(int iE, int i, int n1, int n2, string Em1, string Em3)
        {
            string EmWd = "";
            string EmWd2;
            if (Program.Mid(gErrStr[i], 9, 6) == "Error:")
            {
                EmWd2 = " ! LaTeX 文法違反: \r\n";
            }
            else
            {
                EmWd2 = " ! ";
            }

            if (n1 == 0)
            {
                EmWd = "";
            }
            else if (n2 == 0)
            {
                EmWd = Program.Right(gErrStr[i], n1);
            }
            else
            {
                EmWd = Program.Mid(gErrStr[i], n1, n2);
            }

            gErrStr[i] = EmWd2 + Em1 + EmWd + Em3;

            return iE;
        }
        /// <summary>
        /// Splits "! LaTeX Error:" messages by the five characters from index 15. It returns one of
        /// the codes 22-29, 31, 32 or 34, or 0 when no branch matches, which leaves the header as
        /// read.
        /// </summary>
        private static int LaTeXErr(int i)
        {
            int Ip;
            int Ip2;
            string EmWd;
            string EmWd2;
            int iErr = 0;

            EmWd = Program.Mid(gErrStr[i], 16, 5);

            switch (EmWd)
            {
                case "\\begi":
                    Ip = gErrStr[i].IndexOf(" ", 16);
                    iErr = IdErr(22, i, 16, Ip - 15, "", " に対応する \r\n \\end{..}がありません.");
                    break;

                case "File ":
                    // The name stands between "`" and "'", from position 22.
                    Ip = gErrStr[i].IndexOf(" ", 22);
                    iErr = IdErr(23, i, 22, Ip - 22, "", "が見つかりません.");
                    break;

                case "Canno":
                    Ip = gErrStr[i].Length;
                    // The opening "! LaTeX Error: Cannot determine size of graphic in " is 51
                    // characters, so a longer line keeps what follows it. A line of 51 or fewer
                    // characters gets code 25 instead.
                    if (Ip > 51)
                    {
                        iErr = IdErr(24, i, Ip - 51, 0, "", "中の\r\n 画像ｻｲｽﾞが決定できません.");
                    }
                    else
                    {
                        iErr = IdErr(25, i, 0, 0, "ﾌﾟﾘｱﾝﾌﾞﾙの中では使用できません.", "");
                    }
                    break;

                case "Can b":
                    iErr = IdErr(26, i, 0, 0, "ﾌﾟﾘｱﾝﾌﾞﾙの中で使って下さい.", "");
                    break;

                case "Can n":
                    Ip = gErrStr[i].Length;
                    iErr = IdErr(27, i, Ip - 48, 0, "", "形式の画像を取り扱えません.");
                    break;

                case "Bad m":
                    iErr = IdErr(28, i, 0, 0, "数式環境の範囲指定子に誤りがあります.", "");
                    break;

                case "Comma":
                    // For "! LaTeX Error: Command \foo invalid in math mode.", Ip is 28 and Ip2 is
                    // 36. EmWd2, the word after the command, is "invalid", and the fragment is
                    // "\foo". Any word other than the three tested leaves code 0.
                    Ip = gErrStr[i].IndexOf(" ", 24) + 1;
                    Ip2 = gErrStr[i].IndexOf(" ", Ip + 1) + 1;
                    if (Ip2 <= 0)
                    {
                        Ip2 = Program.LenB(gErrStr[i]);
                    }
                    EmWd2 = Program.Mid(gErrStr[i], Ip + 1, Ip2 - Ip - 1);
                    if (EmWd2 == "invalid")
                    {
                        iErr = IdErr(31, i, 24, Ip - 24, "", " は数式ﾓｰﾄﾞ中では使用できません.");
                    }
                    else if (EmWd2 == "not")
                    {
                        iErr = IdErr(31, i, 24, Ip - 24, "", " は定義されていないか \r\n  用意されていません.");
                    }
                    else if (EmWd2 == "unavailable")
                    {
                        iErr = IdErr(31, i, 24, Ip - 24, "", " はこのｴﾝｺｰﾃﾞｨﾝｸﾞ \r\n  では使用できません.");
                    }
                    break;

                case "Bad \\":
                    Ip = gErrStr[i].IndexOf(" ", 21);
                    iErr = IdErr(32, i, 20, Ip - 18, "", "の命令はここでは使用できません.");
                    break;

                case "Somet":
                    // The missing command starts at the backslash after "perhaps a missing ".
                    Ip = gErrStr[i].IndexOf("\\", 37);
                    // Ip is the backslash's index, so position Ip+1 starts at it, and five
                    // characters cover a name such as "\item".
                    iErr = IdErr(34, i, Ip + 1, 5, "", "が落ちているかも知れない.何かがおかしい.");
                    break;

                case "\\math":
                    break;
                default:
                    // Other errors are recognised only when the word after the first token starts
                    // with "ended ", as in "! LaTeX Error: \verb ended by end of line.".
                    Ip = gErrStr[i].IndexOf(" ", 16);
                    EmWd2 = Program.Mid(gErrStr[i], Ip + 2, 6);
                    if (EmWd2 == "ended ")
                    {
                        iErr = IdErr(29, i, 16, Ip - 15, "行末に至っても \r\n", "  の範囲が終わっていない.");
                    }
                    break;
            }

            return iErr;
        }

    }
}
