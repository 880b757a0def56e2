/*
 * Runs one export job over every source in sourceFileListData, writing each checked folder's
 * messages to the target picked by saveFormat. For each source it walks the folder entries,
 * refreshes each tree node's check state, lists and extracts that folder's files, and reads each
 * file as an Aspose MapiMessage through olmParser. Four targets are handled: a store opened by
 * CreatePST and filled through CreateFolders and AddMessage, Domino mail and address databases
 * built from templates, one file per message under a folder tree in destinationPath, or MBOX files
 * written by Aspose storage writers. Every branch repeats the same per-folder order: check state,
 * status reset, file list, temp clean-up, extraction, then a message loop with an optional item
 * cap and date filter. Controls are updated through Invoke when called off the UI thread, and
 * errorfound, set only by branch-level failures, decides whether the run ends by opening
 * destinationPath and showing the success message.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Calendar;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Domino;


namespace BRAROVO
{
    public partial class SaveData
    {
        /// <summary>
        /// The signature matches a BackgroundWorker DoWork handler, but neither argument is read;
        /// all input comes from form fields and controls. With an empty sourceFileListData the
        /// method does nothing at all: no control is disabled, nothing is written, and no message
        /// box appears.
        /// </summary>
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // Set to true only by the catch block of each format branch, by the address book
            // block, and never by the many empty catches inside the folder and message loops. A
            // run that skips folders or items through those empty catches still counts as
            // successful and shows the final success message.
            bool errorfound = false;
            if (sourceFileListData.Count > 0)
            {
                try
                {
                    // Convert.ToInt32 throws on text that is not a whole number, which lands in
                    // the outermost catch below and ends the run before any format branch starts.
                    int splitSize = 1;
                    // On a worker thread only the split size is read, through a synchronous
                    // Invoke. The buttons, list, label and loading circle are changed here only
                    // when the method already runs on the UI thread.
                    if (btnConvert.InvokeRequired)
                    {
                        btnConvert.Invoke(new MethodInvoker(delegate { splitSize = Convert.ToInt32(cmbSplitSize.Text); }));
                    }
                    else
                    {
                        btnConvert.Enabled = false;
                        btnBack.Enabled = false;
                        btnBrowse.Enabled = false;
                        btnCancel.Enabled = false;
                        lstItems.Enabled = false;
                        splitSize = Convert.ToInt32(cmbSplitSize.Text);

                        lblLoading.Visible = true;
                        loadingCircle.Active = true;
                    }



                    // First branch: every checked folder of every source goes into one store. It
                    // is created once at getPSTPath(destinationPath) under the name held in
                    // DestinationStoreName, and ReleaseStore is called on both the normal and the
                    // failing path.
                    if (saveFormat == StringTable.Get(24256))
                    {
                        try
                        {
                            DestinationStoreName = StringTable.Get(28974);
                            CreatePST(getPSTPath(destinationPath), DestinationStoreName);

                            // Each source is handled in full, all of its folders and messages,
                            // before the next source starts. The parser object is shared by all
                            // sources, so the calls below must come before any of this source's
                            // folders are listed or extracted.
                            foreach (sourceFileList curruntsourceFileList in sourceFileListData)
                            {
                                // The parser is given this source's folder list and its archive
                                // before LoadZipFIleToList and ExtractFileFromList are used for
                                // its folders. Any exception here is not caught locally, so it
                                // ends the whole branch through the catch that calls ReleaseStore.
                                olmParser.ExtractFolderFromList(curruntsourceFileList.olmfolderInfo);
                                olmParser.ExtractZipFile(curruntsourceFileList.zipfile);


                                // currentSourceFile is a form field, so it holds the source being
                                // processed for as long as its folders are walked. The next source
                                // overwrites it.
                                currentSourceFile = curruntsourceFileList;

                                // Base name for this source's folder paths. It is the file name
                                // without directories, with every occurrence of two table strings
                                // removed. Replace removes matches anywhere in the name, not only
                                // at the end.
                                string newFile = Path.GetFileName(curruntsourceFileList.FilePath);
                                newFile = newFile.Replace(StringTable.Get(20752), "");
                                newFile = newFile.Replace(StringTable.Get(23746), "");


                                // Only this branch checks that the source file still exists. A
                                // missing file skips all of its folders silently and leaves
                                // errorfound untouched.
                                if (File.Exists(curruntsourceFileList.FilePath))
                                {

                                    foreach (OLMFolderInfo item in currentSourceFile.olmfolderInfo)
                                    {
                                        try
                                        {
                                            // The check state is recomputed from the node's full
                                            // tree path and then written on the UI thread.
                                            // Control.Invoke waits until the delegate has run, so
                                            // the Checked read just below sees the new value. If
                                            // either call throws, the node keeps whatever state it
                                            // already had.
                                            bool isChecked = ContainsNodeByFullName(item.TreeNode.FullPath);
                                            btnConvert.Invoke(new MethodInvoker(delegate { item.TreeNode.Checked = isChecked; }));
                                        }
                                        catch
                                        { }

                                        if (item.TreeNode.Checked)
                                        {
                                            try
                                            {
                                                // The same path string is used three times: it is
                                                // shown in the status label, passed to AddFolder,
                                                // and passed to CreateFolders. Because it is the
                                                // base name, the table separator and the folder's
                                                // tree path, the folder layout in the store follows
                                                // the source's tree under one top folder per source.
                                                string path = newFile + StringTable.Get(4968) + item.FolderTreePath;
                                                AddFolder(path, "");


                                                // currentPstFolder is a field, reassigned for every
                                                // checked folder before its message loop. Every
                                                // message kept below is added to the folder returned
                                                // here.
                                                currentPstFolder = CreateFolders(path);

                                                try
                                                {
                                                    // Off the UI thread only the first status text is
                                                    // set through Invoke. The path-specific text, the
                                                    // cleared link, the progress reset and the Refresh
                                                    // happen only when already on the UI thread.
                                                    if (progressBar.InvokeRequired)
                                                    {
                                                        progressBar.Invoke(new MethodInvoker(delegate { lblStatus.Text = StringTable.Get(23758); }));
                                                    }
                                                    else
                                                    {
                                                        lblStatus.Text = StringTable.Get(23758);
                                                        lblStatus.Text = StringTable.Get(24634) + path + StringTable.Get(23850);
                                                        lnkCurrentItem.Text = "";
                                                        progressBar.Value = 0;
                                                        lblStatus.Refresh();
                                                    }



                                                    // The folder being exported is stored in a field and
                                                    // then listed. The resulting list sets the progress
                                                    // maximum, drives the extraction and drives the
                                                    // message loop, so every later step depends on this
                                                    // call.
                                                    currentFolderPath = item.FolderPath;
                                                    var fileList = LoadZipFIleToList(currentFolderPath);

                                                    #region Delete existing temp files

                                                    // A fixed subfolder of tempPath is emptied before
                                                    // each folder's extraction. If clearing fails, the
                                                    // error is ignored and extraction goes ahead anyway.
                                                    string appDataPath = tempPath + StringTable.Get(11946);

                                                    if (Directory.Exists(appDataPath))
                                                    {
                                                        try
                                                        {
                                                            DirectoryInfo directoryInfo = new DirectoryInfo(appDataPath);
                                                            olmParser.ClearDirectory(directoryInfo);
                                                        }
                                                        catch
                                                        { }
                                                    }

                                                    #endregion

                                                    // The parser is pointed at tempPath and then
                                                    // extracts exactly the listed files. This has to
                                                    // come after the clean-up above and before
                                                    // GetOlmMapiMessage reads the files in the loop.
                                                    olmParser.SetTempPath(tempPath);
                                                    olmParser.ExtractFileFromList(fileList);

                                                    // x counts items processed in this folder only. It
                                                    // drives the progress bar and the item cap, and it
                                                    // starts again at 0 for every folder.
                                                    int x = 0;

                                                    // Maximum is the file count plus two, while Value
                                                    // rises to at most the file count, so Value never
                                                    // exceeds Maximum. For example, 10 files give
                                                    // Maximum 12 and a final Value of 10. Setting Value
                                                    // above Maximum would throw.
                                                    if (progressBar.InvokeRequired)
                                                    {
                                                        progressBar.Invoke(new MethodInvoker(delegate { progressBar.Maximum = fileList.Count + 2; }));
                                                    }
                                                    else
                                                    {
                                                        progressBar.Maximum = fileList.Count + 2;
                                                    }

                                                    foreach (var file in fileList)
                                                    {
                                                        // The message is built from the extracted file
                                                        // before the cap check below, so the item that hits
                                                        // the cap is read but never stored.
                                                        MapiMessage currenMsg = olmParser.GetOlmMapiMessage(file, file.FileName);



                                                        // Unless SoftwareAs, lower-cased, equals the table
                                                        // string, the loop breaks at the top of the pass
                                                        // where x is already 30. Items 0 to 29 are handled,
                                                        // and the cap applies to each folder separately.
                                                        if (SoftwareAs.ToLower() != StringTable.Get(23858)) // Check if sofware as demo version
                                                        {
                                                            if (x > 29)
                                                            {
                                                                break;
                                                            }
                                                        }

                                                        // When the filter checkbox is off, every message is
                                                        // kept. When it is on, a message is kept only if
                                                        // IsContains accepts its DeliveryTime against the
                                                        // start and end pickers.
                                                        bool skipByDate = false;

                                                        if (chkDateFilter.Checked)
                                                        {
                                                            if (IsContains(currenMsg.DeliveryTime, dtpStartDate.Value, dtpEndDate.Value))
                                                            {
                                                                skipByDate = false;
                                                            }
                                                            else
                                                            {
                                                                skipByDate = true;
                                                            }
                                                        }

                                                        if (skipByDate == false)
                                                        {
                                                            // A failure adding one message is caught by the
                                                            // folder-level catch, which ends the rest of that
                                                            // folder. Later folders and sources still run.
                                                            currentPstFolder.AddMessage(currenMsg);
                                                        }


                                                        // In this branch x rises for every item, kept or
                                                        // filtered out. Filtered items therefore move the
                                                        // bar and count toward the 30-item cap.
                                                        x++;

                                                        // Off the UI thread, the link shows the source file
                                                        // name and the bar takes x, both set in one Invoke.
                                                        // On the UI thread, the link instead shows a counter
                                                        // and the subject, and only when Subject is not
                                                        // null.
                                                        if (lnkCurrentItem.InvokeRequired)
                                                        {
                                                            lnkCurrentItem.Invoke(new MethodInvoker(delegate { lnkCurrentItem.Text = @file.FileName; progressBar.Value = x; }));
                                                        }
                                                        else
                                                        {
                                                            progressBar.Value = x;
                                                            if (currenMsg.Subject != null)
                                                            {
                                                                lnkCurrentItem.Text = string.Concat(StringTable.Get(24704), x, StringTable.Get(23940), currenMsg.Subject, StringTable.Get(23850));
                                                            }
                                                        }


                                                        currenMsg = null;
                                                    }
                                                }
                                                catch
                                                { }
                                            }
                                            catch
                                            { }
                                        }
                                    }
                                }
                            }


                            // Called once after every source is done. It releases the store that
                            // CreatePST opened.
                            ReleaseStore();
                        }
                        catch (Exception ex)
                        {
                            // Any failure that escapes the inner empty catches still releases the
                            // store before the error is shown. errorfound then stops the success
                            // actions at the end.
                            ReleaseStore();
                            MessageBox.Show(ex.Message);
                            errorfound = true;
                        }
                    }
                    else if (saveFormat == StringTable.Get(29024))
                    {
                        // Domino branch: builds a mail database and an address book database from
                        // templates. Contacts go into the address book, while calendar entries and
                        // all other messages go into the mail database, each filed into a folder
                        // named after its source path.
                        try
                        {
                            // A Domino COM session is created and initialized before anything
                            // else. Every database, stream and document below comes from this
                            // session or its database directory.
                            Domino.NotesSessionClass session = new Domino.NotesSessionClass();
                            session.Initialize("");

                            NotesDbDirectory dbDirectory = null;
                            NotesDatabase Addressdb = null, Templatedb = null, NewTempDB = null, NewAddressDB = null;
                            // Database directory used to open the template databases below.
                            dbDirectory = session.GetDbDirectory("");

                            #region Get Lotus Notes Mail Template
                            // Nine template names are tried in a fixed order, and the first one
                            // that opens without throwing becomes Templatedb. Each failure falls
                            // through to the next name.
                            try
                            {
                                Templatedb = dbDirectory.OpenDatabase(StringTable.Get(29034), true);
                            }
                            catch
                            {
                                try
                                {
                                    Templatedb = dbDirectory.OpenDatabase(StringTable.Get(29056), true);
                                }
                                catch
                                {
                                    try
                                    {
                                        Templatedb = dbDirectory.OpenDatabase(StringTable.Get(29080), true);
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            Templatedb = dbDirectory.OpenDatabase(StringTable.Get(29102), true);
                                        }
                                        catch
                                        {
                                            try
                                            {
                                                Templatedb = dbDirectory.OpenDatabase(StringTable.Get(29124), true);
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    Templatedb = dbDirectory.OpenDatabase(StringTable.Get(29148), true);
                                                }
                                                catch
                                                {
                                                    try
                                                    {
                                                        Templatedb = dbDirectory.OpenDatabase(StringTable.Get(29170), true);
                                                    }
                                                    catch
                                                    {
                                                        try
                                                        {
                                                            Templatedb = dbDirectory.OpenDatabase(StringTable.Get(29192), true);
                                                        }
                                                        catch
                                                        {
                                                            try
                                                            {
                                                                Templatedb = dbDirectory.OpenDatabase(StringTable.Get(29216), true);
                                                            }
                                                            catch
                                                            {
                                                                // Reached only when all nine opens have thrown. The
                                                                // branch catch shows this table message and sets
                                                                // errorfound, so nothing is written.
                                                                throw new Exception(StringTable.Get(29238));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Created Address Book
                            try
                            {
                                // The address book target path comes from GetTargetNSFPath with
                                // true, and the mail database path below uses false.
                                AddressBooknsfdestinationPath = GetTargetNSFPath(destinationPath, true);
                                Addressdb = dbDirectory.OpenDatabase(StringTable.Get(29350), true);
                                // A new database is created at the target path from the opened
                                // address book template. CreateFromTemplate is called with an
                                // empty server, inheritance on, and a zero size argument.
                                NewAddressDB = Addressdb.CreateFromTemplate("", AddressBooknsfdestinationPath, true, 0);
                                NewAddressDB.Title = StringTable.Get(29378);
                                // The entry named by the table string is given reader access on
                                // the new database.
                                NewAddressDB.GrantAccess(StringTable.Get(29400), ACLLEVEL.ACLLEVEL_READER);
                            }
                            catch (Exception ex)
                            {
                                // Errors in the address book block are shown and flagged, but the
                                // branch continues and still builds the mail database. If
                                // NewAddressDB stays null, each contact write later throws inside
                                // its own try and that contact is skipped.
                                MessageBox.Show(ex.Message);
                                errorfound = true;
                            }
                            // The mail database is created from whichever template opened above,
                            // with the same title and reader grant as the address book.
                            nsfdestinationPath = GetTargetNSFPath(destinationPath, false);
                            NewTempDB = Templatedb.CreateFromTemplate("", nsfdestinationPath, true, 0);
                            NewTempDB.Title = StringTable.Get(29378);
                            NewTempDB.GrantAccess(StringTable.Get(29400), ACLLEVEL.ACLLEVEL_READER);
                            #endregion

                            foreach (sourceFileList curruntsourceFileList in sourceFileListData)
                            {
                                // As in the first branch, the parser is given the source's folder
                                // list and archive before any of its folders are listed. This
                                // branch does not check that the source file still exists.
                                olmParser.ExtractFolderFromList(curruntsourceFileList.olmfolderInfo);
                                olmParser.ExtractZipFile(curruntsourceFileList.zipfile);


                                currentSourceFile = curruntsourceFileList;

                                string newFile = Path.GetFileName(curruntsourceFileList.FilePath);
                                newFile = newFile.Replace(StringTable.Get(20752), "");
                                newFile = newFile.Replace(StringTable.Get(23746), "");

                                foreach (OLMFolderInfo item in curruntsourceFileList.olmfolderInfo)
                                {
                                    try
                                    {
                                        // The node's check state is refreshed on the UI thread,
                                        // and Invoke waits for it, so the Checked test below sees
                                        // the refreshed value.
                                        bool isChecked = ContainsNodeByFullName(item.TreeNode.FullPath);
                                        btnConvert.Invoke(new MethodInvoker(delegate { item.TreeNode.Checked = isChecked; }));
                                    }
                                    catch
                                    { }

                                    if (item.TreeNode.Checked)
                                    {
                                        try
                                        {
                                            string path = newFile + StringTable.Get(4968) + item.FolderTreePath;

                                            // strFolder is the folder name used both to create the
                                            // Domino folder and to file every document of this
                                            // source folder. It comes from get_string applied to
                                            // the base name, the separator and the tree path.
                                            string strFolder = get_string(path);


                                            // A leading separator is removed so that the folder
                                            // name does not start with it. If strFolder is empty,
                                            // Substring throws, and the folder-level catch skips
                                            // the whole folder.
                                            if (strFolder.Substring(0, 1) == StringTable.Get(4968))
                                            {
                                                strFolder = strFolder.Substring(1);
                                            }

                                            // The folder must exist in the mail database before
                                            // documents are filed into it. Contacts are also filed
                                            // under this name, but in the address book database.
                                            NewTempDB.EnableFolder(strFolder);


                                            try
                                            {
                                                // Same status reset as the first branch: only the
                                                // first status text is set when the call comes
                                                // through Invoke.
                                                if (progressBar.InvokeRequired)
                                                {
                                                    progressBar.Invoke(new MethodInvoker(delegate { lblStatus.Text = StringTable.Get(23758); }));
                                                }
                                                else
                                                {
                                                    lblStatus.Text = StringTable.Get(23758);
                                                    lblStatus.Text = StringTable.Get(24634) + path + StringTable.Get(23850);
                                                    lnkCurrentItem.Text = "";
                                                    progressBar.Value = 0;
                                                    lblStatus.Refresh();
                                                }



                                                currentFolderPath = item.FolderPath;
                                                // The folder list is taken before the temp clean-up
                                                // and extraction below. Those steps use the same
                                                // list, so their order must stay as it is.
                                                var fileList = LoadZipFIleToList(currentFolderPath);

                                                #region Delete existing temp files

                                                string appDataPath = tempPath + StringTable.Get(11946);

                                                if (Directory.Exists(appDataPath))
                                                {
                                                    try
                                                    {
                                                        DirectoryInfo directoryInfo = new DirectoryInfo(appDataPath);
                                                        olmParser.ClearDirectory(directoryInfo);
                                                    }
                                                    catch
                                                    { }
                                                }

                                                #endregion

                                                olmParser.SetTempPath(tempPath);
                                                // Extraction has to finish before GetOlmMapiMessage
                                                // reads the files in the loop.
                                                olmParser.ExtractFileFromList(fileList);

                                                int x = 0;

                                                // Maximum is set to the file count plus two, so x,
                                                // which reaches at most the file count, always fits
                                                // inside the bar's range.
                                                if (progressBar.InvokeRequired)
                                                {
                                                    progressBar.Invoke(new MethodInvoker(delegate { progressBar.Maximum = fileList.Count + 2; }));
                                                }
                                                else
                                                {
                                                    progressBar.Maximum = fileList.Count + 2;
                                                }

                                                foreach (var file in fileList)
                                                {
                                                    MapiMessage currenMsg = olmParser.GetOlmMapiMessage(file, file.FileName);


                                                    // The same per-folder cap as the first branch:
                                                    // without the matching SoftwareAs value, at most 30
                                                    // items are handled in each folder.
                                                    if (SoftwareAs.ToLower() != StringTable.Get(23858)) // Check if sofware as demo version
                                                    {
                                                        if (x > 29)
                                                        {
                                                            break;
                                                        }
                                                    }

                                                    bool skipByDate = false;

                                                    // The date filter decides only whether the message
                                                    // is written. The counter and progress update below
                                                    // run either way.
                                                    if (chkDateFilter.Checked)
                                                    {
                                                        if (IsContains(currenMsg.DeliveryTime, dtpStartDate.Value, dtpEndDate.Value))
                                                        {
                                                            skipByDate = false;
                                                        }
                                                        else
                                                        {
                                                            skipByDate = true;
                                                        }
                                                    }

                                                    if (skipByDate == false)
                                                    {
                                                        // Message class, lower-cased, picks the path. Class
                                                        // strings containing the contact or calendar table
                                                        // markers, or a third marker, enter this block.
                                                        // Every other class falls to the plain message
                                                        // block. Contact and calendar are then told apart by
                                                        // the first two markers.
                                                        if (currenMsg.MessageClass.ToLower().Contains(StringTable.Get(280)) || currenMsg.MessageClass.ToLower().Contains(StringTable.Get(11598)) || currenMsg.MessageClass.ToLower().Contains(StringTable.Get(29418)))
                                                        {
                                                            string StrType = "", BodyBox = "";

                                                            // The body text and a type tag are chosen from
                                                            // BodyType: Html gives BodyHtml, PlainText gives
                                                            // Body, and any other type gives BodyRtf. The tag is
                                                            // compared later to choose the MIME content type.
                                                            if (currenMsg.BodyType == BodyContentType.Html)
                                                            {
                                                                StrType = StringTable.Get(24880);
                                                                BodyBox = currenMsg.BodyHtml;
                                                            }
                                                            else if (currenMsg.BodyType == BodyContentType.PlainText)
                                                            {
                                                                StrType = StringTable.Get(29438);
                                                                BodyBox = currenMsg.Body;
                                                            }
                                                            else
                                                            {
                                                                StrType = StringTable.Get(29448);
                                                                BodyBox = currenMsg.BodyRtf;
                                                            }

                                                            if (currenMsg.MessageClass.ToLower().Contains(StringTable.Get(280)))
                                                            {
                                                                #region To Create Contact

                                                                try
                                                                {
                                                                    // Contact documents go into NewAddressDB. Any
                                                                    // failure in this block, including a null address
                                                                    // book or a cast that fails, drops only this
                                                                    // contact.
                                                                    MapiContact contact = new MapiContact();
                                                                    // ToMapiMessageItem returns the typed item, and the
                                                                    // class check above is what makes the cast to
                                                                    // MapiContact expected to work.
                                                                    contact = (MapiContact)currenMsg.ToMapiMessageItem();

                                                                    // A stream and a new address book document are
                                                                    // created. Two fixed items are set on the document
                                                                    // before its body MIME entity is created.
                                                                    NotesStream notesStream = session.CreateStream();
                                                                    NotesDocument doc = NewAddressDB.CreateDocument();
                                                                    doc.ReplaceItemValue(StringTable.Get(29458), StringTable.Get(29470));
                                                                    doc.ReplaceItemValue(StringTable.Get(29486), StringTable.Get(27988));
                                                                    NotesMIMEEntity notesMIMEEntity = doc.CreateMIMEEntity(StringTable.Get(29516));

                                                                    // The chosen body text is written into the stream.
                                                                    // The MIME entity then takes its content from that
                                                                    // stream.
                                                                    notesStream.WriteText(BodyBox, EOL_TYPE.EOL_ANY);

                                                                    // Only the Html tag gets the HTML content type with
                                                                    // the zero-valued MIME_ENCODING, and
                                                                    // session.ConvertMime is then turned on. Plain text
                                                                    // and RTF bodies both use the other content type
                                                                    // with ENC_NONE.
                                                                    MIME_ENCODING encoding = 0;
                                                                    if (StrType == StringTable.Get(24880))
                                                                    {
                                                                        notesMIMEEntity.SetContentFromText(notesStream, StringTable.Get(29528), encoding);
                                                                        session.ConvertMime = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        notesMIMEEntity.SetContentFromText(notesStream, StringTable.Get(29578), MIME_ENCODING.ENC_NONE);

                                                                    }

                                                                    // The stream is closed only after SetContentFromText
                                                                    // has read it.
                                                                    notesStream.Close();


                                                                    // Each contact property is copied into its own
                                                                    // document item with ReplaceItemValue, so a repeated
                                                                    // item name keeps only the last value written. Some
                                                                    // properties, such as GivenName, Surname,
                                                                    // DisplayName and OfficeLocation, are written under
                                                                    // more than one item name.
                                                                    doc.ReplaceItemValue(StringTable.Get(29602), currenMsg.DeliveryTime);
                                                                    doc.ReplaceItemValue(StringTable.Get(29626), contact.NameInfo.Nickname);
                                                                    doc.ReplaceItemValue(StringTable.Get(29648), contact.ProfessionalInfo.CompanyName);
                                                                    doc.ReplaceItemValue(StringTable.Get(29674), contact.ProfessionalInfo.Title);
                                                                    doc.ReplaceItemValue(StringTable.Get(29694), contact.ProfessionalInfo.DepartmentName);
                                                                    doc.ReplaceItemValue(StringTable.Get(29718), contact.ProfessionalInfo.OfficeLocation);
                                                                    doc.ReplaceItemValue(StringTable.Get(29738), contact.Body);
                                                                    doc.ReplaceItemValue(StringTable.Get(29756), contact.ProfessionalInfo.Assistant);
                                                                    doc.ReplaceItemValue(StringTable.Get(29778), contact.ProfessionalInfo.ManagerName);
                                                                    doc.ReplaceItemValue(StringTable.Get(29796), contact.PersonalInfo.SpouseName);
                                                                    doc.ReplaceItemValue(StringTable.Get(29812), contact.PersonalInfo.Children);
                                                                    doc.ReplaceItemValue(StringTable.Get(29832), contact.Telephones.OtherTelephoneNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(29870), contact.ElectronicAddresses.BusinessFax.FaxNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(29914), contact.Telephones.CarTelephoneNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(29948), contact.Telephones.CompanyMainTelephoneNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(29978), contact.Telephones.DefaultTelephoneNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(30004), contact.ElectronicAddresses.HomeFax.FaxNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(30044), contact.PersonalInfo.PersonalHomePage);
                                                                    doc.ReplaceItemValue(StringTable.Get(30062), contact.PhysicalAddresses.WorkAddress.PostalCode);
                                                                    doc.ReplaceItemValue(StringTable.Get(30084), contact.PhysicalAddresses.WorkAddress.Country);

                                                                    doc.ReplaceItemValue(StringTable.Get(30114), contact.PhysicalAddresses.HomeAddress.PostalCode);
                                                                    doc.ReplaceItemValue(StringTable.Get(30124), contact.PhysicalAddresses.HomeAddress.Country);
                                                                    doc.ReplaceItemValue(StringTable.Get(30142), contact.PhysicalAddresses.HomeAddress.Address);
                                                                    doc.ReplaceItemValue(StringTable.Get(30168), contact.NameInfo.GivenName);
                                                                    doc.ReplaceItemValue(StringTable.Get(30188), contact.PhysicalAddresses.HomeAddress.CountryCode);
                                                                    doc.ReplaceItemValue(StringTable.Get(30222), contact.NameInfo.DisplayName);
                                                                    doc.ReplaceItemValue(StringTable.Get(30256), contact.NameInfo.Initials);

                                                                    doc.ReplaceItemValue(StringTable.Get(30270), contact.NameInfo.Surname);
                                                                    doc.ReplaceItemValue(StringTable.Get(30286), contact.PhysicalAddresses.WorkAddress.Street);
                                                                    doc.ReplaceItemValue(StringTable.Get(30328), contact.PhysicalAddresses.WorkAddress.City);
                                                                    doc.ReplaceItemValue(StringTable.Get(30352), contact.PhysicalAddresses.WorkAddress.StateOrProvince);
                                                                    doc.ReplaceItemValue(StringTable.Get(30378), contact.PhysicalAddresses.HomeAddress.Street);
                                                                    doc.ReplaceItemValue(StringTable.Get(30408), contact.PhysicalAddresses.HomeAddress.City);
                                                                    doc.ReplaceItemValue(StringTable.Get(30420), contact.PhysicalAddresses.HomeAddress.StateOrProvince);
                                                                    doc.ReplaceItemValue(StringTable.Get(30434), contact.NameInfo.GivenName);
                                                                    doc.ReplaceItemValue(StringTable.Get(30456), contact.NameInfo.MiddleName);
                                                                    doc.ReplaceItemValue(StringTable.Get(30486), contact.NameInfo.Surname);

                                                                    // Only one email item is written. It takes Email1 if
                                                                    // that is not the empty string, otherwise Email2 if
                                                                    // that is not empty, and otherwise Email3 whatever
                                                                    // it holds. A null Email1 address also counts as not
                                                                    // empty here and is the one written.
                                                                    if (contact.ElectronicAddresses.Email1.EmailAddress != "")
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(30506), contact.ElectronicAddresses.Email1.EmailAddress);
                                                                    }
                                                                    else if (contact.ElectronicAddresses.Email2.EmailAddress != "")
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(30506), contact.ElectronicAddresses.Email2.EmailAddress);
                                                                    }
                                                                    else
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(30506), contact.ElectronicAddresses.Email3.EmailAddress);
                                                                    }

                                                                    doc.ReplaceItemValue(StringTable.Get(30532), contact.NameInfo.DisplayName);
                                                                    doc.ReplaceItemValue(StringTable.Get(30558), contact.PersonalInfo.PersonalHomePage);
                                                                    doc.ReplaceItemValue(StringTable.Get(30592), contact.ProfessionalInfo.OfficeLocation);


                                                                    // The document is saved with the force flag set.
                                                                    // Filing it comes after the save so that the saved
                                                                    // document is what gets placed in strFolder.
                                                                    doc.Save(true, true, false);

                                                                    //Put into specified folder
                                                                    doc.PutInFolder(strFolder, true);
                                                                }
                                                                catch
                                                                {
                                                                }


                                                                #endregion To Create Contact
                                                            }
                                                            else if (currenMsg.MessageClass.ToLower().Contains(StringTable.Get(11598)))
                                                            {
                                                                #region To Create Calendar Entry

                                                                try
                                                                {
                                                                    // Calendar documents go into the mail database,
                                                                    // NewTempDB, not the address book.
                                                                    MapiCalendar calendar = (MapiCalendar)currenMsg.ToMapiMessageItem();

                                                                    NotesDocument doc = NewTempDB.CreateDocument();

                                                                    // The item set here is later overwritten by the
                                                                    // sender address, or restored to this same table
                                                                    // value when the sender is empty.
                                                                    doc.ReplaceItemValue(StringTable.Get(17596), StringTable.Get(23642));

                                                                    // Each group of items has its own empty catch, so
                                                                    // one missing or unconvertible property leaves that
                                                                    // item unset but still saves the entry.
                                                                    try
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(30626), StringTable.Get(28000));
                                                                        doc.ReplaceItemValue(StringTable.Get(29486), StringTable.Get(27988));
                                                                    }
                                                                    catch
                                                                    {
                                                                    }

                                                                    try
                                                                    {
                                                                        // Convert.ToDateTime throws on an unconvertible
                                                                        // start date. In that case none of the three start
                                                                        // items is set, but the entry is still saved.
                                                                        DateTime startdate = Convert.ToDateTime(calendar.StartDate);
                                                                        doc.ReplaceItemValue(StringTable.Get(30660), startdate);
                                                                        doc.ReplaceItemValue(StringTable.Get(30690), startdate);
                                                                        doc.ReplaceItemValue(StringTable.Get(30712), startdate);
                                                                    }
                                                                    catch
                                                                    {
                                                                    }


                                                                    try
                                                                    {
                                                                        // Only one item receives the end date. A conversion
                                                                        // failure leaves it unset and the rest of the entry
                                                                        // continues.
                                                                        DateTime enddate = Convert.ToDateTime(calendar.EndDate);
                                                                        doc.ReplaceItemValue(StringTable.Get(30748), enddate);
                                                                    }
                                                                    catch
                                                                    {
                                                                    }

                                                                    try
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(11916), calendar.Subject);
                                                                    }
                                                                    catch
                                                                    {
                                                                    }
                                                                    try
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(29718), calendar.Location);
                                                                    }
                                                                    catch
                                                                    {
                                                                    }

                                                                    try
                                                                    {
                                                                        // Recipients are sorted by type into three strings.
                                                                        // Each entry is the display name, a table separator,
                                                                        // the email address and a closing table string,
                                                                        // appended one after another. Only the To string is
                                                                        // written to the document here.
                                                                        string To = "", CC = "", BCC = "";

                                                                        foreach (MapiRecipient recipients in currenMsg.Recipients)
                                                                        {
                                                                            if (recipients.RecipientType == MapiRecipientType.MAPI_TO)
                                                                            {
                                                                                To = To + recipients.DisplayName + StringTable.Get(11980) + recipients.EmailAddress + StringTable.Get(12134);
                                                                            }

                                                                            if (recipients.RecipientType == MapiRecipientType.MAPI_CC)
                                                                            {
                                                                                CC = CC + recipients.DisplayName + StringTable.Get(11980) + recipients.EmailAddress + StringTable.Get(12134);
                                                                            }


                                                                            if (recipients.RecipientType == MapiRecipientType.MAPI_BCC)
                                                                            {
                                                                                BCC = BCC + recipients.DisplayName + StringTable.Get(11980) + recipients.EmailAddress + StringTable.Get(12134);
                                                                            }
                                                                        }
                                                                        doc.ReplaceItemValue(StringTable.Get(29516), calendar.Body);
                                                                        doc.ReplaceItemValue(StringTable.Get(30774), To);
                                                                        // The sender address goes into the item first set
                                                                        // above. When it is null or empty, that item falls
                                                                        // back to the same table constant.
                                                                        doc.ReplaceItemValue(StringTable.Get(17596), currenMsg.SenderEmailAddress);
                                                                        if (string.IsNullOrEmpty(currenMsg.SenderEmailAddress))
                                                                        {
                                                                            doc.ReplaceItemValue(StringTable.Get(17596), StringTable.Get(23642));
                                                                        }
                                                                        doc.ReplaceItemValue(StringTable.Get(29718), calendar.Location);

                                                                        // The item is first replaced with a table value, and
                                                                        // then the session's user name is appended. The
                                                                        // result is a multi-value item holding the constant
                                                                        // followed by the user.
                                                                        String UserName = session.UserName;
                                                                        doc.ReplaceItemValue(StringTable.Get(30790), StringTable.Get(30828));
                                                                        doc.AppendItemValue(StringTable.Get(30790), UserName);
                                                                        doc.ReplaceItemValue(StringTable.Get(29718), calendar.Location);
                                                                    }
                                                                    catch
                                                                    { }

                                                                    // The form's computed fields are run over the
                                                                    // document before saving. The second argument is
                                                                    // false, so validation problems do not throw here.
                                                                    doc.ComputeWithForm(true, false);
                                                                    doc.Save(true, true, false);

                                                                    //Put into specified folder
                                                                    doc.PutInFolder(strFolder, true);
                                                                    // The entry has been saved and filed by this point,
                                                                    // and only the local reference is released.
                                                                    doc = null;
                                                                }
                                                                catch
                                                                {
                                                                }
                                                                #endregion
                                                            }
                                                        }
                                                        else
                                                        {
                                                            #region Message

                                                            // Every class that is neither contact nor calendar
                                                            // becomes a MIME mail document in NewTempDB,
                                                            // carrying subject, To, CC, BCC and From headers.
                                                            string StrType = "", BodyBox = "";

                                                            if (currenMsg.BodyType == BodyContentType.Html)
                                                            {
                                                                StrType = StringTable.Get(24880);
                                                                BodyBox = currenMsg.BodyHtml;
                                                            }
                                                            else if (currenMsg.BodyType == BodyContentType.PlainText)
                                                            {
                                                                StrType = StringTable.Get(29438);
                                                                BodyBox = currenMsg.Body;
                                                            }
                                                            else
                                                            {
                                                                StrType = StringTable.Get(29448);
                                                                BodyBox = currenMsg.BodyRtf;
                                                            }


                                                            // From is the sender name alone, or the name
                                                            // followed by the address wrapped in two table
                                                            // strings when the address is neither null nor
                                                            // empty.
                                                            string GetFrom = currenMsg.SenderName;
                                                            if (!(currenMsg.SenderEmailAddress == "" || currenMsg.SenderEmailAddress == null))
                                                            {
                                                                GetFrom = GetFrom + StringTable.Get(11980) + currenMsg.SenderEmailAddress + StringTable.Get(11986);
                                                            }



                                                            // Each string lists every recipient of its type as
                                                            // name, separator, address and closing string, one
                                                            // after another. For example, two To recipients give
                                                            // two such groups joined end to end.
                                                            string Togetstr = "", Ccgetstr = "", Bccgetstr = "";


                                                            foreach (MapiRecipient recipients in currenMsg.Recipients)
                                                            {
                                                                if (recipients.RecipientType == MapiRecipientType.MAPI_TO)
                                                                {
                                                                    Togetstr = Togetstr + recipients.DisplayName + StringTable.Get(11980) + recipients.EmailAddress + StringTable.Get(12134);
                                                                }

                                                                if (recipients.RecipientType == MapiRecipientType.MAPI_CC)
                                                                {
                                                                    Ccgetstr = Ccgetstr + recipients.DisplayName + StringTable.Get(11980) + recipients.EmailAddress + StringTable.Get(12134);
                                                                }


                                                                if (recipients.RecipientType == MapiRecipientType.MAPI_BCC)
                                                                {
                                                                    Bccgetstr = Bccgetstr + recipients.DisplayName + StringTable.Get(11980) + recipients.EmailAddress + StringTable.Get(12134);
                                                                }
                                                            }



                                                            // Unlike the contact and calendar paths, this block
                                                            // has no try of its own. A failure here ends the
                                                            // rest of the folder through the folder-level catch.
                                                            NotesStream notesStream = session.CreateStream();
                                                            NotesDocument doc = NewTempDB.CreateDocument();
                                                            doc.ReplaceItemValue(StringTable.Get(29458), StringTable.Get(30862));

                                                            NotesMIMEEntity notesMIMEEntity = doc.CreateMIMEEntity(StringTable.Get(29516));
                                                            // Headers are created on the same body entity that
                                                            // later receives the stream content. The entity
                                                            // therefore carries both the headers and the body.
                                                            NotesMIMEHeader header = notesMIMEEntity.CreateHeader(StringTable.Get(11916));
                                                            header.SetHeaderVal(currenMsg.Subject);

                                                            header = notesMIMEEntity.CreateHeader(StringTable.Get(30774));
                                                            header.SetHeaderVal(Togetstr);


                                                            header = notesMIMEEntity.CreateHeader(StringTable.Get(30880));
                                                            header.SetHeaderVal(Ccgetstr);

                                                            header = notesMIMEEntity.CreateHeader(StringTable.Get(30896));
                                                            header.SetHeaderVal(Bccgetstr);

                                                            header = notesMIMEEntity.CreateHeader(StringTable.Get(17596));
                                                            header.SetHeaderVal(GetFrom);

                                                            // The delivery time is stored as a document item,
                                                            // not as a MIME header.
                                                            doc.ReplaceItemValue(StringTable.Get(29602), currenMsg.DeliveryTime);

                                                            notesStream.WriteText(BodyBox, EOL_TYPE.EOL_ANY);

                                                            MIME_ENCODING encoding = 0;
                                                            // The same content-type choice as for contacts: only
                                                            // the Html tag sets ConvertMime on the session,
                                                            // which stays on for the documents that follow.
                                                            if (StrType == StringTable.Get(24880))
                                                            {
                                                                notesMIMEEntity.SetContentFromText(notesStream, StringTable.Get(29528), encoding);
                                                                session.ConvertMime = true;
                                                            }
                                                            else
                                                            {
                                                                notesMIMEEntity.SetContentFromText(notesStream, StringTable.Get(29578), MIME_ENCODING.ENC_NONE);

                                                            }

                                                            notesStream.Close();

                                                            // All attachments are embedded into one rich text
                                                            // item created only when the message has any
                                                            // attachments.
                                                            if (currenMsg.Attachments.Count > 0)
                                                            {
                                                                NotesRichTextItem richTextItem = doc.CreateRichTextItem(StringTable.Get(188));

                                                                foreach (Aspose.Email.Mapi.MapiAttachment MsgAttachment in currenMsg.Attachments)
                                                                {
                                                                    try
                                                                    {
                                                                        // Path.GetFileName strips any directories from the
                                                                        // attachment name, so the temporary copy lands
                                                                        // directly in the system temp folder. It is written,
                                                                        // embedded and deleted within one try, so a failing
                                                                        // attachment is skipped alone.
                                                                        string tempFilePath = System.IO.Path.GetTempPath() + System.IO.Path.GetFileName(MsgAttachment.FileName);
                                                                        ByteArrayToFile(tempFilePath, MsgAttachment.BinaryData);
                                                                        richTextItem.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", tempFilePath, StringTable.Get(188));
                                                                        File.Delete(tempFilePath);
                                                                    }
                                                                    catch
                                                                    {
                                                                    }
                                                                }
                                                            }


                                                            // Saved with force, then filed under strFolder in
                                                            // the mail database.
                                                            doc.Save(true, true, false);

                                                            //Put into specified folder
                                                            doc.PutInFolder(strFolder, true);
                                                            #endregion
                                                        }
                                                    }

                                                    // x rises for every item, including filtered ones
                                                    // and classes matched by the third marker that
                                                    // create no document.
                                                    x++;

                                                    // Progress is updated the same way as in the first
                                                    // branch: the file name when the call comes through
                                                    // Invoke, the counter and subject when already on
                                                    // the UI thread.
                                                    if (lnkCurrentItem.InvokeRequired)
                                                    {
                                                        lnkCurrentItem.Invoke(new MethodInvoker(delegate { lnkCurrentItem.Text = @file.FileName; progressBar.Value = x; }));
                                                    }
                                                    else
                                                    {
                                                        progressBar.Value = x;
                                                        if (currenMsg.Subject != null)
                                                        {
                                                            lnkCurrentItem.Text = string.Concat(StringTable.Get(24704), x, StringTable.Get(23940), currenMsg.Subject, StringTable.Get(23850));
                                                        }
                                                    }

                                                    currenMsg = null;
                                                }
                                            }
                                            catch
                                            { }
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            errorfound = true;
                        }
                    }
                    else if (saveFormat == StringTable.Get(24838) || saveFormat == StringTable.Get(24848) || saveFormat == StringTable.Get(24858) || saveFormat == StringTable.Get(24266) || saveFormat == StringTable.Get(24868) || saveFormat == StringTable.Get(24880) || saveFormat == StringTable.Get(24892))
                    {
                        #region Export As
                        // File export branch: each kept message is saved as its own file in a
                        // directory tree under destinationPath that mirrors the source's folder
                        // tree. Seven formats are accepted by the condition above, and each has
                        // its own save call below.
                        try
                        {
                            foreach (sourceFileList curruntsourceFileList in sourceFileListData)
                            {
                                // The parser is given the source's folder list and archive before
                                // its folders are listed, as in the other branches.
                                olmParser.ExtractFolderFromList(curruntsourceFileList.olmfolderInfo);
                                olmParser.ExtractZipFile(curruntsourceFileList.zipfile);

                                currentSourceFile = curruntsourceFileList;

                                string newFile = Path.GetFileName(curruntsourceFileList.FilePath);
                                newFile = newFile.Replace(StringTable.Get(20752), "");
                                newFile = newFile.Replace(StringTable.Get(23746), "");

                                foreach (OLMFolderInfo item in curruntsourceFileList.olmfolderInfo)
                                {
                                    try
                                    {
                                        bool isChecked = ContainsNodeByFullName(item.TreeNode.FullPath);
                                        btnConvert.Invoke(new MethodInvoker(delegate { item.TreeNode.Checked = isChecked; }));
                                    }
                                    catch
                                    { }

                                    if (item.TreeNode.Checked)
                                    {
                                        try
                                        {
                                            string path = newFile + StringTable.Get(4968) + item.FolderTreePath;
                                            // The output directory is destinationPath, a
                                            // separator, and the get_string form of the folder
                                            // path. CreateDirectory creates every missing parent
                                            // and does nothing if the directory already exists.
                                            string createPath = destinationPath + StringTable.Get(4968) + get_string(path);

                                            Directory.CreateDirectory(createPath);

                                            try
                                            {
                                                // The status reset only sets the first text when
                                                // called through Invoke, as elsewhere.
                                                if (progressBar.InvokeRequired)
                                                {
                                                    progressBar.Invoke(new MethodInvoker(delegate { lblStatus.Text = StringTable.Get(23758); }));
                                                }
                                                else
                                                {
                                                    lblStatus.Text = StringTable.Get(23758);
                                                    lblStatus.Text = StringTable.Get(24634) + path + StringTable.Get(23850);
                                                    lnkCurrentItem.Text = "";
                                                    progressBar.Value = 0;
                                                    lblStatus.Refresh();
                                                }



                                                currentFolderPath = item.FolderPath;
                                                // This file list drives extraction, the progress
                                                // maximum and the save loop for this output
                                                // directory.
                                                var fileList = LoadZipFIleToList(currentFolderPath);

                                                #region Delete existing temp files

                                                string appDataPath = tempPath + StringTable.Get(11946);

                                                if (Directory.Exists(appDataPath))
                                                {
                                                    try
                                                    {
                                                        DirectoryInfo directoryInfo = new DirectoryInfo(appDataPath);
                                                        olmParser.ClearDirectory(directoryInfo);
                                                    }
                                                    catch
                                                    { }
                                                }

                                                #endregion

                                                // Files are extracted into tempPath after the
                                                // clean-up, before GetOlmMapiMessage reads them.
                                                olmParser.SetTempPath(tempPath);
                                                olmParser.ExtractFileFromList(fileList);

                                                int x = 0;

                                                // The file count plus two keeps the progress value,
                                                // at most the file count, inside the bar's range.
                                                if (progressBar.InvokeRequired)
                                                {
                                                    progressBar.Invoke(new MethodInvoker(delegate { progressBar.Maximum = fileList.Count + 2; }));
                                                }
                                                else
                                                {
                                                    progressBar.Maximum = fileList.Count + 2;
                                                }

                                                foreach (var file in fileList)
                                                {
                                                    MapiMessage currenMsg = olmParser.GetOlmMapiMessage(file, file.FileName);

                                                    // Output base name: the extracted file's name
                                                    // without directories, with every occurrence of its
                                                    // extension text and of several table strings
                                                    // removed. For example, a name such as note.txt.txt
                                                    // loses both .txt occurrences.
                                                    string fileNameNew = System.IO.Path.GetFileName(file.FileName);
                                                    fileNameNew = fileNameNew.Replace(System.IO.Path.GetExtension(fileNameNew), "");
                                                    fileNameNew = fileNameNew.Replace(StringTable.Get(11556), "");
                                                    fileNameNew = fileNameNew.Replace(StringTable.Get(11980), "");
                                                    fileNameNew = fileNameNew.Replace(StringTable.Get(11986), "");
                                                    fileNameNew = fileNameNew.Replace(StringTable.Get(11556), "");
                                                    fileNameNew = fileNameNew.Replace(StringTable.Get(25214), "");
                                                    fileNameNew = fileNameNew.Replace(StringTable.Get(4968), "");
                                                    fileNameNew = fileNameNew.Replace(StringTable.Get(12024), "");
                                                    fileNameNew = fileNameNew.Replace(StringTable.Get(25220), "");
                                                    fileNameNew = fileNameNew.Replace(StringTable.Get(25226), "");
                                                    fileNameNew = fileNameNew.Replace(StringTable.Get(25120), "");



                                                    // In this branch x rises only for messages that pass
                                                    // the date filter, so the cap stops a folder after
                                                    // 30 kept messages rather than 30 files read.
                                                    if (SoftwareAs.ToLower() != StringTable.Get(23858)) // Check if sofware as demo version
                                                    {
                                                        if (x > 29)
                                                        {
                                                            break;
                                                        }
                                                    }

                                                    bool skipByDate = false;

                                                    if (chkDateFilter.Checked)
                                                    {
                                                        if (IsContains(currenMsg.DeliveryTime, dtpStartDate.Value, dtpEndDate.Value))
                                                        {
                                                            skipByDate = false;
                                                        }
                                                        else
                                                        {
                                                            skipByDate = true;
                                                        }
                                                    }

                                                    // Filtered-out messages are neither saved nor
                                                    // counted, and they also leave the progress bar
                                                    // unchanged.
                                                    if (skipByDate == false)
                                                    {
                                                        if (saveFormat == StringTable.Get(24838))
                                                        {
                                                            // Every file name ends with a table separator, the
                                                            // counter x, and the format's extension. Two
                                                            // messages with the same base name in one folder
                                                            // still get distinct files, for example x 0 and then
                                                            // x 1.
                                                            currenMsg.Save(createPath + StringTable.Get(4968) + fileNameNew + StringTable.Get(11562) + x + StringTable.Get(24906));
                                                            x += 1;
                                                        }
                                                        else if (saveFormat == StringTable.Get(24266))
                                                        {
                                                            currenMsg.Save(createPath + StringTable.Get(4968) + fileNameNew + StringTable.Get(11562) + x + StringTable.Get(23590), SaveOptions.DefaultEml);
                                                            x += 1;
                                                        }
                                                        else if (saveFormat == StringTable.Get(24868))
                                                        {
                                                            currenMsg.Save(createPath + StringTable.Get(4968) + fileNameNew + StringTable.Get(11562) + x + StringTable.Get(24918), SaveOptions.CreateSaveOptions(MailMessageSaveType.EmlxFormat));
                                                            x += 1;
                                                        }
                                                        else if (saveFormat == StringTable.Get(24880))
                                                        {
                                                            currenMsg.Save(createPath + StringTable.Get(4968) + fileNameNew + StringTable.Get(11562) + x + StringTable.Get(24932), SaveOptions.CreateSaveOptions(MailMessageSaveType.HtmlFormat));
                                                            x += 1;
                                                        }
                                                        else if (saveFormat == StringTable.Get(24892))
                                                        {
                                                            currenMsg.Save(createPath + StringTable.Get(4968) + fileNameNew + StringTable.Get(11562) + x + StringTable.Get(24946), SaveOptions.CreateSaveOptions(MailMessageSaveType.MHtmlFormat));
                                                            x += 1;
                                                        }
                                                        else if (saveFormat == StringTable.Get(24848)) // Export As vCard
                                                        {
                                                            // Only contact classes are written as vCard, and
                                                            // other items are passed over. x still rises for
                                                            // every kept item, so vCard numbers can have gaps.
                                                            if (currenMsg.MessageClass.ToLower().Contains(StringTable.Get(280)))
                                                            {
                                                                MapiContact contact = (MapiContact)currenMsg.ToMapiMessageItem();
                                                                contact.Save(createPath + StringTable.Get(4968) + fileNameNew + StringTable.Get(11562) + x + StringTable.Get(24962), ContactSaveFormat.VCard);
                                                            }
                                                            x += 1;
                                                        }
                                                        else if (saveFormat == StringTable.Get(24858)) // Export As iCal
                                                        {
                                                            // Only calendar classes are written as ICS, with the
                                                            // same gap behaviour in the numbering as the vCard
                                                            // case.
                                                            if (currenMsg.MessageClass.ToLower().Contains(StringTable.Get(11598)))
                                                            {
                                                                MapiCalendar calendar = (MapiCalendar)currenMsg.ToMapiMessageItem();
                                                                calendar.Save(createPath + StringTable.Get(4968) + fileNameNew + StringTable.Get(11562) + x + StringTable.Get(24974), AppointmentSaveFormat.Ics);
                                                            }
                                                            x += 1;
                                                        }
                                                    }

                                                    // When called through Invoke, the link shows the
                                                    // source file name. On the UI thread it shows a
                                                    // counter and the subject, and only when Subject is
                                                    // not null.
                                                    if (lnkCurrentItem.InvokeRequired)
                                                    {
                                                        lnkCurrentItem.Invoke(new MethodInvoker(delegate { lnkCurrentItem.Text = @file.FileName; progressBar.Value = x; }));
                                                    }
                                                    else
                                                    {
                                                        progressBar.Value = x;
                                                        if (currenMsg.Subject != null)
                                                        {
                                                            lnkCurrentItem.Text = string.Concat(StringTable.Get(24704), x, StringTable.Get(23940), currenMsg.Subject, StringTable.Get(23850));
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            { }


                                            #region Delete Folder if Empty

                                            // After the folder's loop, the output directory is
                                            // deleted when a recursive search finds no file
                                            // matching the table pattern. This applies, for
                                            // example, when every message was filtered out or was
                                            // not a contact or calendar item.
                                            try
                                            {

                                                int savedEmlFileCount = Directory.GetFiles(createPath, StringTable.Get(25120), SearchOption.AllDirectories).Length;
                                                if (savedEmlFileCount == 0 && Directory.Exists(createPath))

                                                {
                                                    // Directory.Delete without the recursive flag throws
                                                    // if the directory still holds anything, such as
                                                    // subfolders for child folders. The empty catch then
                                                    // leaves the directory in place.
                                                    Directory.Delete(createPath);
                                                }
                                            }
                                            catch
                                            { }

                                            #endregion
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only failures outside the per-folder catches reach here and set
                            // errorfound.
                            MessageBox.Show(ex.Message);
                            errorfound = true;
                        }
                        #endregion
                    }
                    else if (saveFormat == StringTable.Get(25126)) // MBOX
                    {
                        // Path of the single MBOX file, used only when the split checkbox is
                        // checked. Otherwise it is replaced for each folder below.
                        string mboxPath = destinationPath + StringTable.Get(30922);
                        MboxStorageWriter storageWriter = null;
                        try
                        {
                            // When the split checkbox is checked, one writer is opened here for
                            // every folder of every source and disposed after all sources. When it
                            // is unchecked, each folder gets its own writer and file.
                            if (chkSplitOption.Checked)
                            {
                                storageWriter = new MboxrdStorageWriter(mboxPath, false);
                            }





                            foreach (sourceFileList curruntsourceFileList in sourceFileListData)
                            {
                                // The parser is given the source's folder list and archive before
                                // its folders are listed, as in the other branches.
                                olmParser.ExtractFolderFromList(curruntsourceFileList.olmfolderInfo);
                                olmParser.ExtractZipFile(curruntsourceFileList.zipfile);

                                currentSourceFile = curruntsourceFileList;

                                string newFile = Path.GetFileName(curruntsourceFileList.FilePath);
                                newFile = newFile.Replace(StringTable.Get(20752), "");
                                newFile = newFile.Replace(StringTable.Get(23746), "");

                                foreach (OLMFolderInfo item in curruntsourceFileList.olmfolderInfo)
                                {
                                    try
                                    {
                                        bool isChecked = ContainsNodeByFullName(item.TreeNode.FullPath);
                                        btnConvert.Invoke(new MethodInvoker(delegate { item.TreeNode.Checked = isChecked; }));
                                    }
                                    catch
                                    { }

                                    if (item.TreeNode.Checked)
                                    {
                                        try
                                        {
                                            string path = newFile + StringTable.Get(4968) + item.FolderTreePath;
                                            // Unlike the file export branch, this directory uses
                                            // the raw path without get_string. It is created for
                                            // every checked folder, even when all messages go to
                                            // the single file.
                                            string createPath = destinationPath + StringTable.Get(4968) + path;

                                            Directory.CreateDirectory(createPath);

                                            // With the split checkbox unchecked, each folder's
                                            // file is named after the last part of its directory
                                            // plus a table extension, inside that directory.
                                            string foldname = new DirectoryInfo(createPath).Name;
                                            mboxPath = createPath + StringTable.Get(4968) + foldname + StringTable.Get(25138);

                                            if (!chkSplitOption.Checked)
                                            {
                                                // The writer for this folder is opened before its
                                                // messages are read. It is disposed after the
                                                // folder's inner try, so it is closed even when that
                                                // processing fails.
                                                storageWriter = new MboxrdStorageWriter(mboxPath, false);
                                            }




                                            try
                                            {
                                                // The status reset only sets the first text when
                                                // called through Invoke.
                                                if (progressBar.InvokeRequired)
                                                {
                                                    progressBar.Invoke(new MethodInvoker(delegate { lblStatus.Text = StringTable.Get(23758); }));
                                                }
                                                else
                                                {
                                                    lblStatus.Text = StringTable.Get(23758);
                                                    lblStatus.Text = StringTable.Get(24634) + path + StringTable.Get(23850);
                                                    lnkCurrentItem.Text = "";
                                                    progressBar.Value = 0;
                                                    lblStatus.Refresh();
                                                }



                                                currentFolderPath = item.FolderPath;
                                                // The listed files set the progress maximum and feed
                                                // the extraction and the message loop.
                                                var fileList = LoadZipFIleToList(currentFolderPath);

                                                #region Delete existing temp files

                                                string appDataPath = tempPath + StringTable.Get(11946);

                                                if (Directory.Exists(appDataPath))
                                                {
                                                    try
                                                    {
                                                        DirectoryInfo directoryInfo = new DirectoryInfo(appDataPath);
                                                        olmParser.ClearDirectory(directoryInfo);
                                                    }
                                                    catch
                                                    { }
                                                }

                                                #endregion

                                                // Extraction into tempPath has to come before
                                                // GetOlmMapiMessage in the loop.
                                                olmParser.SetTempPath(tempPath);
                                                olmParser.ExtractFileFromList(fileList);

                                                int x = 0;

                                                // The file count plus two keeps x inside the bar's
                                                // range.
                                                if (progressBar.InvokeRequired)
                                                {
                                                    progressBar.Invoke(new MethodInvoker(delegate { progressBar.Maximum = fileList.Count + 2; }));
                                                }
                                                else
                                                {
                                                    progressBar.Maximum = fileList.Count + 2;
                                                }

                                                foreach (var file in fileList)
                                                {
                                                    MapiMessage currenMsg = olmParser.GetOlmMapiMessage(file, file.FileName);


                                                    // The per-folder cap of 30 items applies unless
                                                    // SoftwareAs matches the table string.
                                                    if (SoftwareAs.ToLower() != StringTable.Get(23858)) // Check if sofware as demo version
                                                    {
                                                        if (x > 29)
                                                        {
                                                            break;
                                                        }
                                                    }

                                                    // Each message has its own try. A failure skips that
                                                    // message without raising x, so the next message
                                                    // reuses the same temporary file name.
                                                    try
                                                    {
                                                        bool skipByDate = false;

                                                        if (chkDateFilter.Checked)
                                                        {
                                                            if (IsContains(currenMsg.DeliveryTime, dtpStartDate.Value, dtpEndDate.Value))
                                                            {
                                                                skipByDate = false;
                                                            }
                                                            else
                                                            {
                                                                skipByDate = true;
                                                            }
                                                        }

                                                        if (skipByDate == false)
                                                        {


                                                            // Each message is saved as a temporary file named
                                                            // after x in tempPath, loaded back as a MailMessage
                                                            // for the writer, and then deleted. Reusing the same
                                                            // x-based name across folders is fine because every
                                                            // file is deleted right after it is written.
                                                            string savingPath = tempPath + StringTable.Get(4968) + x.ToString() + StringTable.Get(23590);
                                                            currenMsg.Save(savingPath, SaveOptions.DefaultEml);

                                                            storageWriter.WriteMessage(MailMessage.Load(savingPath));

                                                            File.Delete(savingPath);
                                                        }
                                                        // x rises for filtered messages too, so they count
                                                        // toward the cap and move the bar.
                                                        x++;

                                                        if (lnkCurrentItem.InvokeRequired)
                                                        {
                                                            lnkCurrentItem.Invoke(new MethodInvoker(delegate { lnkCurrentItem.Text = @file.FileName; progressBar.Value = x; }));
                                                        }
                                                        else
                                                        {
                                                            progressBar.Value = x;
                                                            if (currenMsg.Subject != null)
                                                            {
                                                                lnkCurrentItem.Text = string.Concat(StringTable.Get(24704), x, StringTable.Get(23940), currenMsg.Subject, StringTable.Get(23850));
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    { }
                                                }
                                            }
                                            catch
                                            { }


                                            // Disposes this folder's writer only in per-folder
                                            // mode. In single-file mode the shared writer stays
                                            // open for the next folder.
                                            if (!chkSplitOption.Checked)
                                            {
                                                storageWriter.Dispose();
                                            }

                                        }
                                        catch
                                        { }
                                    }
                                }
                            }

                            // The single shared writer is disposed only after every source has
                            // been processed.
                            if (chkSplitOption.Checked)
                            {
                                storageWriter.Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            // On a branch-level failure, the shared writer is disposed if it was
                            // created. A per-folder writer is not disposed here.
                            if (chkSplitOption.Checked && storageWriter != null)
                            {
                                storageWriter.Dispose();
                            }
                            MessageBox.Show(ex.Message);
                            errorfound = true;
                        }
                    }

                    #region ProcessEnd

                    // The buttons, list and progress indicators are restored on the UI thread
                    // whether or not errors occurred. Only the success actions depend on
                    // errorfound.
                    if (btnConvert.InvokeRequired)
                    {
                        btnConvert.Invoke(new MethodInvoker(delegate
                        {
                            btnConvert.Enabled = true;
                            btnCancel.Enabled = true;
                            btnBack.Enabled = true;
                            btnBrowse.Enabled = true;
                            lstItems.Enabled = true;
                            progressBar.Value = 0;
                            lblStatus.Text = "";
                            lblLoading.Visible = false;
                            loadingCircle.Active = false;

                            // With no branch-level error, the destination is opened through the
                            // shell, and the link and a message box show the completion text with
                            // pd.pd_title as the caption.
                            if (errorfound == false)//If no error found
                            {
                                // Process.Start with a directory path lets the shell open that
                                // folder. An exception here is caught by the outer catch, which
                                // re-enables the controls.
                                Process.Start(destinationPath);//show destination directory on particular path
                                lnkCurrentItem.Text = StringTable.Get(23952);
                                MessageBox.Show(StringTable.Get(23952), pd.pd_title);
                            }
                        }));
                    }
                    else
                    {
                        // The same restore and success steps as the Invoke branch, run directly
                        // when already on the UI thread.
                        btnConvert.Enabled = true;
                        btnCancel.Enabled = true;
                        btnBack.Enabled = true;
                        btnBrowse.Enabled = true;
                        lstItems.Enabled = true;
                        progressBar.Value = 0;
                        lblStatus.Text = "";
                        lblLoading.Visible = false;
                        loadingCircle.Active = false;

                        if (errorfound == false)//If no error found
                        {
                            Process.Start(destinationPath);//show destination directory on particular path
                            lnkCurrentItem.Text = StringTable.Get(23952);
                            MessageBox.Show(StringTable.Get(23952), pd.pd_title);
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Catches failures outside the format branches, such as a bad split size or an
                    // exception in the restore block. The error is shown first, and then the
                    // controls are re-enabled.
                    MessageBox.Show(ex.Message);
                    // Invoke is called here without checking InvokeRequired. The progress bar and
                    // status text are not reset on this path.
                    btnConvert.Invoke(new MethodInvoker(delegate
                    {
                        btnConvert.Enabled = true;
                        btnCancel.Enabled = true;
                        btnBack.Enabled = true;
                        btnBrowse.Enabled = true;
                        lstItems.Enabled = true;
                        lblLoading.Visible = false;
                        loadingCircle.Active = false;
                    }));
                }
            }
        }
    }
}
