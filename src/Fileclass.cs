/*
 * Reads and writes the editor's options file, saves the active document and its backup, picks file
 * names through the main form's dialogs, scans a LaTeX file for headings or equation labels, keeps
 * the recent-file list in the current user's registry, and reports failures in one message box.
 * All of it works on static state in Program: the option lists, the open documents, and
 * openDocIndex, which marks the active document. LoadOptions must run before GetFileName, because
 * the dialog's start directory is built from the path parts it loads. SaveOptions writes the same
 * line layout that LoadOptions reads back. Saving runs from FileSaveProc or FileBKUp through
 * SaveDocFile to TeXTextConvSave, and failures surface through FileErr.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace WTeXEdit2016
{
	class Fileclass
	{

		static public void LoadOptions()
		{
			int i = 0;
			int kw2Num = 0;
			int k = 0;
			int d1;
			int d2;
			int d3;
			int d4;
			int d5;
			string lPath;
			// The file sits beside the program. A missing file is reported with index 6, and
			// nothing is added to the option lists.
			lPath = Program.AppPath() + "\\" + "wtexedit.opt";

			try {
				using StreamReader srConfig = new StreamReader(lPath);
				while(srConfig.Peek() >= 0){
					string[] phrs = srConfig.ReadLine().Split(new char[1] { ',' });
					if(k == 0) {
						Program.gCparam = Convert.ToInt32(phrs[0]);
						Program.gExPathNum = Convert.ToInt32(phrs[1]);
						Program.gManNum = Convert.ToInt32(phrs[2]);
						Program.gCode = Convert.ToInt32(phrs[3]);
					}
					if( k > 0 & k <= Program.gCparam+1 ){
						// Each quoted field must be at least two characters long, because its
						// first and last characters (the quotes SaveOptions writes) are cut off. A
						// shorter field throws and ends loading through the general handler with
						// index 11.
						phrs[0] = phrs[0].Remove(0,1); phrs[0] = phrs[0].Remove(phrs[0].Length-1,1);
						Program.gTexPath.Add(phrs[0]);
						phrs[1] = phrs[1].Remove(0,1); phrs[1] = phrs[1].Remove(phrs[1].Length-1,1);
						Program.gCommPar.Add(phrs[1]);
					}
					if( k == Program.gCparam+2 ){
						Program.gMsgIgnor = Convert.ToInt32(phrs[0]);
						Program.gExPathIndex = Convert.ToInt32(phrs[1]);
					}
					d1 = Program.gCparam+2;
					d2 = d1 + Program.gExPathNum + 1;
					if( k > d1 & k <= d2 ){
						phrs[0] = phrs[0].Remove(0,1);
						phrs[0] = phrs[0].Remove(phrs[0].Length-1,1);
						Program.gExPathName.Add(phrs[0]);
					}
					d3 = d2 + Program.gManNum + 1;
					if( k > d2 & k <= d3 ){
						phrs[0] = phrs[0].Remove(0,1);
						phrs[0] = phrs[0].Remove(phrs[0].Length-1,1);
						Program.gHelpPath.Add(phrs[0]);
					}
					if( k == d3+1 ){
						Program.gPreviewer = Convert.ToInt32(phrs[0]);
						phrs[1] = phrs[1].Remove(0,1);
						phrs[1] = phrs[1].Remove(phrs[1].Length-1,1);
						Program.gPrevClassName = phrs[1];
					}
					if( k == d3+2 ){
						i = Convert.ToInt32(phrs[0]);
					}
					// d4 equals d3+2, the line that holds the first keyword count, so those
					// keywords occupy lines d4+1 through d4+i.
					d4 = d2+Program.gManNum+3;
					if( k > d4 & k <= d4+i ){
						Program.gKW1Name.Add(phrs[0]);
					}
					d5 = d4 + i + 1;
					if(k == d5){
						kw2Num = Convert.ToInt32(phrs[0]);
					}
					if(k > d5 & k <= d5 + kw2Num){
						Program.gKW2Name.Add(phrs[0]);
					}
					k++;
				}
				srConfig.Close();
				return;
			}
			catch(FileNotFoundException ex){
				FileErr(6, "wtexedit.opt", "LoadOptions", ex.Message);
				return;
			}
			catch(Exception ex){
				FileErr(11, "wtexedit.opt", "LoadOptions", ex.Message);
				return;
			}
		}
		//-------------------------------- FileBKUp
		static public void FileBKUp(string FName, int iopt)
		{
			// Writes a copy of the active document to a .t$$ file without changing its title or
			// changed mark, since SaveDocFile gets 0. An untitled document (a name starting with
			// 無題) always asks for the name. Otherwise the extension is replaced: C:\doc\a.tex
			// becomes C:\doc\a.t$$. In C:\v1.2\a the dot lies before the last separator, so ii
			// becomes the full length and the result is C:\v1.2\a.t$$. With iopt 1 the derived
			// name is offered in the save dialog.
			string BKFName = "";
			int ii;
			if(Program.Left(FName,2) == "無題"){
				BKFName = GetFileName(2, ".t$$", "TeX ﾊﾞｯｸｱｯﾌﾟﾌｧｲﾙ (*.t$$)|*.t$$|全てのﾌｧｲﾙ (*.*)|*.*","");
			}else{
				// ii > 0 keeps a leading dot from being treated as an extension. A name with no
				// dot after its last separator has no extension, so the whole name is kept.
				ii = FName.LastIndexOf(".");
				if(ii < FName.LastIndexOfAny(new char[] { '\\', '/' })){
					ii = FName.Length;
				}
				if(ii > 0){
					BKFName = Program.Left(FName,ii);
				}
				BKFName = BKFName + ".t$$";
				if(iopt == 1){
					BKFName = GetFileName(2, BKFName, "TeX ﾊﾞｯｸｱｯﾌﾟﾌｧｲﾙ (*.t$$)|*.t$$|全てのﾌｧｲﾙ (*.*)|*.*","");
				}
			}
			// An empty name means the dialog was cancelled, so nothing is written.
			if(BKFName != ""){
				SaveDocFile (BKFName,0);
			}
		}

		//--------------------------------- FileErr
		static public void FileErr(int IndexE, string FName, string Src, string EMsg)
		{
			// Builds one message from the exception text, a hint chosen by IndexE, the file name,
			// the calling routine and the index, then shows it. Indices below 10 cover missing
			// files or paths, and 10 and above cover other failures. An index with no case here,
			// such as 3, 12 or 13, gets no hint.
			string ErrMsg = EMsg + "\n";

			if(IndexE < 10){
				switch(IndexE){
				case 1:
				case 7:
					ErrMsg = ErrMsg + "ｺﾝﾊﾟｲﾙが行われていない可能性があります.\nLaTeX ｺﾝﾊﾟｲﾗを再駆動してみて下さい.";
					break;
				case 2:
					ErrMsg = ErrMsg + "各種設定が未だ行われていません.\n「ﾂｰﾙ」ﾒﾆｭｰ「ｵﾌﾟｼｮﾝ」で設定をして下さい.";
					break;
				case 5:
					ErrMsg = ErrMsg + ".log の場合, ｺﾝﾊﾟｲﾙが行われていない可能性があります.\n .exe ﾌｧｲﾙの置かれているﾊﾟｽが正しく設定されていない可能性があります. \n ｵﾌﾟｼｮﾝをﾁｪｯｸしてみて下さい.";
					break;
				case 6:
					ErrMsg = ErrMsg + "ﾊﾟｽが正しく設定されていない可能性があります.";
					break;
				}
			}else{
				switch(IndexE){
				case 11:
				case 15:
				case 17:
					ErrMsg = ErrMsg + "\n .exe ﾌｧｲﾙの置かれているﾊﾟｽが正しく設定されていない可能性があります. \n ｵﾌﾟｼｮﾝをﾁｪｯｸしてみて下さい.";
					break;
				case 18:
					ErrMsg = ErrMsg + "このファイルはロックされている可能性があります.";
					break;
				case 19:
					ErrMsg = ErrMsg + "このファイルに必要なアクセス権が与えられていません.";
					break;
				}
			}
			ErrMsg = ErrMsg + "\n ﾌｧｲﾙ名: " + FName + ", Error occured at Subr. " + Src + ", Index No.= " + Convert.ToString(IndexE);
			MessageBox.Show(ErrMsg);
			return;
		}

		//--------------------------------- FileSaveProc
		static public int FileSaveProc(Form FmName, int Isave)
		{
			// Returns 1 when the document was written and 2 otherwise: no open document, a
			// cancelled dialog, a refused overwrite, a name mismatch or a failed write. Isave 1
			// overwrites under the current name; Isave 2 asks for a new name.
			string SaveFName = "";
			if(Program.openDocIndex == -1){
				return 2;
			}
			Program.Document[Program.openDocIndex].Focus();
			if(Program.Left(FmName.Text,2) == "無題"){
				SaveFName = GetFileName(2, ".tex", "TeX ﾌｧｲﾙ (*.tex)|*.tex|ﾃｷｽﾄﾌｧｲﾙ (*.txt)|*.txt|MetaPostﾌｧｲﾙ (*.mp)|*.mp|全てのﾌｧｲﾙ (*.*)|*.*","");
				if(SaveFName == ""){
					return 2;
				}
			}else{
				if(Isave == 1){
					SaveFName = FmName.Text;
					// The form's title must equal the active document's title, so an overwrite
					// cannot land on another child window's file.
					if(SaveFName != Program.Document[Program.openDocIndex].Text){
						MessageBox.Show(SaveFName + "は現在開かれているﾌｧｲﾙ名と一致しません.\r\n上書きを中止します.\r\n\u3000次のﾒｯｾｰｼﾞで[ｷｬﾝｾﾙ]を押した後\r\nﾒﾆｭｰｳｲﾝﾄﾞｳで当該の子ｳｲﾝﾄﾞｳをｱｸﾃｨﾌﾞにしてから試みて下さい.");
						return 2;
					}
				}else if(Isave == 2){
					SaveFName = GetFileName(2, FmName.Text, "TeX ﾌｧｲﾙ (*.tex)|*.tex|ﾃｷｽﾄﾌｧｲﾙ (*.txt)|*.txt|MetaPostﾌｧｲﾙ (*.mp)|*.mp|全てのﾌｧｲﾙ (*.*)|*.*","");
					if(SaveFName == ""){
						return 2;
					}
					// Answering No leaves the existing file untouched and is reported to the
					// caller as a cancel.
					if(File.Exists(SaveFName)==true){
						if(MessageBox.Show(SaveFName +"は既に存在します.上書きしてもいいですか?","ファイル上書き許可",
							MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No){
							return 2;
						}
					}
				}
			}
			// Any Isave other than 1 or 2 on a titled document reaches this point with an empty
			// name.
			// A document that was not written counts as cancelled for the caller.
			if(!SaveDocFile (SaveFName, 1)){
				return 2;
			}
			// The tab shows the short name that SplitFName derives from the full path.
			Program.MFTeX.TabControl2.Text = Program.SplitFName(SaveFName).JFName;
			return 1;
		}

		//--------------- Procedure FindContents or FindIndex
		static public int FindContents(string FileName, int iop)
		{
			// Fills Program.gSection from a LaTeX file and returns how many entries were written.
			// Slots past that count may hold blanks from earlier scans. With iop 1 it lists
			// headings that start a line, and with iop 2 equation labels; any other iop only reads
			// the file and returns 0.
			int i;
			int NumL = 0; //カウンター用
			int IndexS = 0;
			int IndexC = 0;
			int IndexB = 0;
			int IndexE;
			string Strtmp = "";
			string ChapStr = "";
			string strNum;
			string searchSKey1 = "\\section{";
			string searchCKey = "\\chapter{";
			string searchCCKey1 = "\\setcounter{chapter}{";
			string searchLKey1 ="\\label{eq:";

			// Existing entries are blanked rather than removed, so the list never shrinks between
			// scans.
			IndexE = Program.gSection.Count;
			if (IndexE != 0){
				for (i = 0; i < IndexE; i++){
					Program.gSection[i] = "";
				}
			}

			NumL = 0;
			try{
				// Program.GetCode chooses the encoding from the whole file's bytes before the file
				// is opened again as text.
				System.Text.Encoding targetEncoding = Program.GetCode( System.IO.File.ReadAllBytes(FileName) );

				using StreamReader srFileLaTeX = new StreamReader(FileName, targetEncoding); 
				while(srFileLaTeX.Peek() >= 0){
					Strtmp = srFileLaTeX.ReadLine();
					// A slot is added whenever NumL has reached the list size, so gSection[NumL]
					// exists before any entry is written to it.
					if(IndexE == 0 | NumL >= IndexE){
						Program.gSection.Add("");
						IndexE = Program.gSection.Count;
					}
					switch(iop){
						case 1: //目次
							if(Program.Left(Strtmp,9) == searchSKey1){
								IndexB = Strtmp.IndexOf("}",9);
								if(IndexB < 0){
									MessageBox.Show(Strtmp + "..の項にエラーがあります.\r\n }が欠けている可能性.");
								}else{
									IndexS++;
									strNum = Convert.ToString(IndexS);
									// Section entries have the form chapter.section*title. For
									// example, after \setcounter{chapter}{3}, the next \chapter
									// gives 4*... and its sections 4.1*, 4.2*. Sections before any
									// chapter get an empty chapter part, as in .1*.
									Program.gSection[NumL] = ChapStr+"."+ strNum +"*"+ Program.Mid(Strtmp,10,IndexB-9);
									NumL++;
								}
							}else if(Program.Left(Strtmp,9) == searchCKey){
								// A chapter raises the chapter count and restarts section
								// numbering.
								IndexC++;
								IndexS = 0;
								ChapStr = Convert.ToString(IndexC);
								IndexB = Strtmp.IndexOf("}",9);
								Program.gSection[NumL] = Convert.ToString(IndexC) + "*" + Program.Mid(Strtmp,10,IndexB-9);
								NumL++;
							}else if(Program.Left(Strtmp,21) == searchCCKey1){
								// The value sets both the chapter count, which the next \chapter
								// raises by one, and the chapter part used by any sections that
								// follow directly. A blank value is skipped; a non-numeric one
								// throws and ends the scan through the handler with index 13.
								IndexB = Strtmp.IndexOf("}",21);
								ChapStr = Program.Mid(Strtmp,22,IndexB-21);
								if(ChapStr != " "){
									if(ChapStr != ""){
										IndexC = Convert.ToInt32(ChapStr);
									}
								}
							}
							break;
						case 2:
							if(Strtmp != ""){
								// Only the first \label{eq: on a line is taken, and IndexC and
								// IndexS are reused as positions. The text from the keyword onward
								// is cut at its first closing brace, so a line containing
								// \label{eq:sum} stores \label{eq:sum}.
								IndexC = Strtmp.IndexOf(searchLKey1,0);
								if(IndexC >= 0){
									Strtmp = Program.Right(Strtmp, Strtmp.Length - IndexC);
									IndexS = Strtmp.IndexOf("}");
									Program.gSection[NumL] = Program.Left(Strtmp,IndexS + 1);
									NumL++;
								}
							}
							break;
					}
				}
				srFileLaTeX.Close();
			}
			catch(FileNotFoundException ex){
				FileErr(3, FileName, "FindContents", ex.Message);
			}
			catch(Exception ex){
				FileErr(13, FileName, "FindContents", ex.Message);
			}
			// After a failure the count reached so far is still returned, along with the entries
			// found.
			return NumL;
		}

		//--------------- Procedure GetFileName
		static public string GetFileName(int iopt, string strFileName, string strFilter, string strTitle)
		{
			// Returns the chosen path, or an empty string when the dialog is cancelled or iopt is
			// neither 1 nor 2; callers treat empty as a cancel. iopt 1 uses the open dialog with a
			// title and start directory, and iopt 2 uses the save dialog.
			string strInitDirectory;
			string strFileResult = "";
			// Joins path parts 0 through gExPathNum with backslashes; for example, C:, tex and
			// work with gExPathNum 2 give C:\tex\work. gExPathName must hold at least gExPathNum+1
			// entries, which is how many LoadOptions reads.
			strInitDirectory = Program.gExPathName[0];
			for(int i = 1; i <= Program.gExPathNum; i++){
				strInitDirectory = strInitDirectory + "\\" +Program.gExPathName[i];
			}
			if(iopt == 1){
				Program.MFTeX.openFileDialog1.Title = strTitle;
				Program.MFTeX.openFileDialog1.InitialDirectory = strInitDirectory;
				Program.MFTeX.openFileDialog1.FilterIndex = 1;
				Program.MFTeX.openFileDialog1.FileName = strFileName;
				Program.MFTeX.openFileDialog1.Filter = strFilter;
				if(Program.MFTeX.openFileDialog1.ShowDialog() == DialogResult.OK){
					strFileResult = Program.MFTeX.openFileDialog1.FileName;
				}
			} else if (iopt == 2) {
				Program.MFTeX.saveFileDialog1.FileName = strFileName;
				Program.MFTeX.saveFileDialog1.Filter = strFilter;
				if(Program.MFTeX.saveFileDialog1.ShowDialog() == DialogResult.OK){
					strFileResult = Program.MFTeX.saveFileDialog1.FileName;
				}
			}
			 return strFileResult;
		}

		//---------------------------- GetRecent
		static public void GetRecent(string RegiName)
		{
			// Loads the recent-file list from the StringArray value under the current user's
			// RegiName key. A missing key leaves gRecentFile unchanged. A missing value sets it to
			// null, because GetValue returns null for an absent name.
			Microsoft.Win32.RegistryKey ThisKey = Microsoft.Win32.Registry.CurrentUser;
			try{
				ThisKey = ThisKey.OpenSubKey (RegiName,false);
				if(ThisKey != null){
					Program.gRecentFile = (string[]) ThisKey.GetValue("StringArray");
					ThisKey.Close();
				}
			}
			catch(Exception ex){
				FileErr(11, "registry-key:recentf", "GetRecent", ex.Message);
			}
		}

		//--------------------------------- FileSave
		/// <summary>
		/// Returns whether the file was written.
		/// </summary>
		static public bool SaveDocFile(string FileName, int iop)
		{
			// iop 1 is a normal save that renames the document to FileName; iop 0 writes a copy.
			// FileNotFoundException derives from IOException, so its handler must come before the
			// IOException handler to get its own index.
			bool saved = false;
			try{
				Program.Document[Program.openDocIndex].Cursor = Cursors.WaitCursor;
				TeXTextConvSave(FileName);
				Program.Document[Program.openDocIndex].Cursor = Cursors.Default;
				saved = true;
			}
			catch(FileNotFoundException ex){
				FileErr(6, FileName, "SaveDocFile", ex.Message);
			}
			catch(IOException ex){
				FileErr(18, FileName, "SaveDocFile", ex.Message);
			}
			catch(UnauthorizedAccessException ex){
				FileErr(19, FileName, "SaveDocFile", ex.Message);
			}
			catch(Exception ex){
				FileErr(12, FileName, "SaveDocFile", ex.Message);
			}
			// Runs only when the file was written, so a failed save keeps the title and the
			// changed mark.
			if(iop == 1 && saved){
				Program.Document[Program.openDocIndex].Text = FileName;
				Program.MFTeX.Text = FileName;
				Program.FState[Program.openDocIndex].Dirty = false;
				Program.MFTeX.TabControl2.SelectedTab.Text = Program.SplitFName(FileName).JFName;
			}
			return saved;
		}

		//--------------------------------- SaveOption
		static public int SaveOptions()
		{
			// Writes the options file in the layout LoadOptions reads, replacing any old file.
			// Returns 0 on success, -2 when access is denied and -1 on any other failure.
			int j;
			int k = -1;
			string d = "\"";
			string lPath;
			lPath = Program.AppPath() + "\\" + "wtexedit.opt";

			try{
				using StreamWriter swConfig = new StreamWriter(lPath, false);
				swConfig.WriteLine(Convert.ToString(Program.gCparam) + "," + Convert.ToString(Program.gExPathNum)+ "," + Convert.ToString(Program.gManNum)+ "," + Convert.ToString(Program.gCode)); // 出力
				// The loop runs through gCparam inclusive, writing gCparam+1 pairs to match the
				// range LoadOptions reads. The path and help loops follow the same rule.
				for(int i = 0; i <= Program.gCparam; i++){
					swConfig.WriteLine(d + Program.gTexPath[i] + d + "," + d + Program.gCommPar[i] + d);
				}
				swConfig.WriteLine(Convert.ToString(Program.gMsgIgnor) + "," + Convert.ToString(Program.gExPathIndex));
				for(int i = 0; i <= Program.gExPathNum; i++){
					swConfig.WriteLine(d + Program.gExPathName[i] + d);
				}
				for(int i = 0; i <= Program.gManNum; i++){
					swConfig.WriteLine(d + Program.gHelpPath[i] + d);
				}
				swConfig.WriteLine( Convert.ToString(Program.gPreviewer) + "," + d + Program.gPrevClassName + d);
				// Each keyword group is preceded by its list size, which LoadOptions reads as that
				// group's count.
				j = Program.gKW1Name.Count;
				swConfig.WriteLine(j);
				for(int i = 0; i < j; i++){
					swConfig.WriteLine(Program.gKW1Name[i]);
				}
				j = Program.gKW2Name.Count;
				swConfig.WriteLine(j);
				for(int i = 0; i < j; i++){
					swConfig.WriteLine(Program.gKW2Name[i]);
				}
				swConfig.Close();
				return 0;
			}catch(FileNotFoundException ex){
				FileErr(6, "wtexedit.opt", "SaveOptions", ex.Message);
			}catch(IOException ex){
				FileErr(18, "wtexedit.opt", "SaveOptions", ex.Message);
			}catch(UnauthorizedAccessException ex){
				FileErr(19, "wtexedit.opt", "SaveOptions", ex.Message);
				k = -2;
			}catch(Exception ex){
				FileErr(11, "wtexedit.opt", "SaveOptions", ex.Message);
			}
			return k;
		}


		//--------------------------------- SaveRecent
		static public void SaveRecent(string RegiName)
		{
			Microsoft.Win32.RegistryKey ThisKey = Microsoft.Win32.Registry.CurrentUser;
			try{
				// CreateSubKey opens the key or creates it. The string array is stored as a
				// multi-string value that GetRecent reads back.
				ThisKey = ThisKey.CreateSubKey (RegiName);
				ThisKey.SetValue("StringArray", Program.gRecentFile);
				ThisKey.Close();
			}
			catch(UnauthorizedAccessException ex){
				FileErr(19, "registry-key:recentf", "SaveRecent", ex.Message);
			}
			catch(Exception ex){
				FileErr(11, "registry-key:recentf", "SaveRecent", ex.Message);
			}
		}


		//----------------------------------- TxtLFConv
		static public void TxtLFConv(string FileName, string TempFileName, int iopt)
		{
			// Appends a text file to the note window line by line, ending every line with CRLF.
			// The window title gets the file name, with a log label in front for .log files. With
			// iopt 0 the whole note text, including anything already in it, is written to
			// TempFileName. FPath switches to that name so an error names the file being written.
			string InputS;
			string FPath = FileName; // For Exception Process.
			try{
				using (StreamReader srFileText = new StreamReader(FileName)) {
					while(srFileText.Peek() >= 0){
						InputS = srFileText.ReadLine() + "\r\n";
						Program.MFTeX.frmNote.txtNote.Text = Program.MFTeX.frmNote.txtNote.Text + InputS; 
					}
				}
				if(Program.Right(FileName,4) == ".log"){
					Program.MFTeX.frmNote.Text = "ﾛｸﾞﾌｧｲﾙ：";
				}
				Program.MFTeX.frmNote.Text = Program.MFTeX.frmNote.Text + " " + FileName;
				if(iopt == 0){
					FPath = TempFileName;
					using (StreamWriter swFileText = new StreamWriter(TempFileName)){
						swFileText.Write(Program.MFTeX.frmNote.txtNote.Text);
					}
				}
				Program.MFTeX.frmNote.txtNote.SelectionStart = 0;
				return;
			}
			catch(FileNotFoundException ex){
				FileErr(5, FPath, "TxtLFConv", ex.Message);
			}
			catch(IOException ex){
				FileErr(18, FPath, "TxtLFConv", ex.Message);
			}
			catch(UnauthorizedAccessException ex){
				FileErr(19, FPath, "TxtLFConv", ex.Message);
			}
			catch(Exception ex){
				FileErr(15, FPath, "TxtLFConv", ex.Message);
			}
			
		}

		/// <summary>
		/// ファイルにテキストを保存するモジュール
		/// </summary>
		static public void TeXTextConvSave(string strFilePath)
		{
			// 保存処理
			if(Program.gCode == 1){
				// UTF8
				try{
					// Writes the active document's text in the encoding chosen by gCode; 1 uses
					// StreamWriter's default UTF-8. Each error is shown here and rethrown so
					// SaveDocFile still reports it and returns false. Any other gCode throws
					// NotSupportedException, which reaches SaveDocFile's general handler with
					// index 12.
					using(System.IO.StreamWriter sw = new System.IO.StreamWriter(strFilePath, false)){
						sw.Write(Program.Document[Program.openDocIndex].RtfData.Text);
					}
				}catch( System.Exception ex ){
					System.Windows.Forms.MessageBox.Show(ex.Message);
					throw;
				}
			}else if(Program.gCode == 2){
				// Shift-JIS
				try{
					using(System.IO.StreamWriter sw = new System.IO.StreamWriter(strFilePath, false, System.Text.Encoding.GetEncoding("shift_jis"))){
						sw.Write(Program.Document[Program.openDocIndex].RtfData.Text);
					}
				}catch( System.Exception ex ){
					System.Windows.Forms.MessageBox.Show(ex.Message);
					throw;
				}
			}else{
				throw new NotSupportedException("文字コードの指定 (" + Convert.ToString(Program.gCode) + ") は 1 (UTF-8) か 2 (Shift-JIS) にして下さい.");
			}
		}

		/// <summary>
		/// Rtfデータを読み込む(文字コード自動判別版)
		/// </summary>
		static public bool LoadRtfData(string DataFilePath, int fIndex)
		{
			// Reads the whole file as bytes, lets Program.GetCode pick the encoding and puts the
			// decoded text into document fIndex. Returns false after showing the error if anything
			// fails.
			try{
				byte[] buffer = System.IO.File.ReadAllBytes(DataFilePath);
				System.Text.Encoding targetEncoding = Program.GetCode(buffer);

				Program.Document[fIndex].RtfData.Text = targetEncoding.GetString(buffer);
				return true;
			}catch(Exception ex){
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			return false;
		}
	}
}
