using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            bool errorfound = false;
            if (sourceFileListData.Count > 0)
            {
                try
                {
                    MethodInvoker methodInvoker = null;
                    int textFileSize1 = 1;
                    if (btnConvert.InvokeRequired)
                    {
                        Button sourceControl = btnConvert;
                        if (methodInvoker == null) { methodInvoker = delegate { textFileSize1 = Convert.ToInt32(cmbSplitSize.Text); }; }
                        sourceControl.Invoke(methodInvoker);
                    }
                    else
                    {
                        btnConvert.Enabled = false;
                        btnBack.Enabled = false;
                        btnBrowse.Enabled = false;
                        btnCancel.Enabled = false;
                        ((Control)lstItems).Enabled = false;
                        textFileSize1 = Convert.ToInt32(cmbSplitSize.Text);

                        lblLoading.Visible = true;
                        loadingCircle.Active = true;
                    }



                    if (saveFormat == StringTable.Get(24256))
                    {
                        try
                        {
                            DestinationStoreName = StringTable.Get(28974);
                            CreatePST(getPSTPath(destinationPath), DestinationStoreName);

                            foreach (sourceFileList curruntsourceFileList in sourceFileListData)
                            {
                                olmParser.ExtractFolderFromList(curruntsourceFileList.olmfolderInfo);
                                olmParser.ExtractZipFile(curruntsourceFileList.zipfile);


                                currentSourceFile = curruntsourceFileList;

                                string newFile = Path.GetFileName(curruntsourceFileList.FilePath);
                                newFile = newFile.Replace(StringTable.Get(20752), "");
                                newFile = newFile.Replace(StringTable.Get(23746), "");


                                if (File.Exists(curruntsourceFileList.FilePath))
                                {

                                    foreach (OLMFolderInfo item in currentSourceFile.olmfolderInfo)
                                    {
                                        try
                                        {
                                            bool decision2 = ContainsNodeByFullName(item.TreeNode.FullPath);
                                            btnConvert.Invoke(new MethodInvoker(delegate { item.TreeNode.Checked = decision2; }));
                                        }
                                        catch
                                        { }

                                        if (item.TreeNode.Checked)
                                        {
                                            try
                                            {
                                                string path = newFile + StringTable.Get(4968) + item.FolderTreePath;
                                                AddFolder(path, "");


                                                currentPstFolder = CreateFolders(path.ToString());

                                                try
                                                {
                                                    MethodInvoker methodInvoker2 = null;
                                                    if (progressBar.InvokeRequired)
                                                    {
                                                        ProgressBar sourceControl = progressBar;
                                                        if (methodInvoker2 == null) { methodInvoker2 = delegate { lblStatus.Text = StringTable.Get(23758); }; }
                                                        sourceControl.Invoke(methodInvoker2);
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
                                                    olmParser.ExtractFileFromList(fileList);

                                                    int x = 0;

                                                    MethodInvoker methodInvoker4 = null;
                                                    if (progressBar.InvokeRequired)
                                                    {
                                                        ProgressBar sourceControl = progressBar;
                                                        if (methodInvoker4 == null) { methodInvoker4 = delegate { progressBar.Maximum = fileList.Count + 2; }; }
                                                        sourceControl.Invoke(methodInvoker4);
                                                    }
                                                    else
                                                    {
                                                        progressBar.Maximum = fileList.Count + 2;
                                                    }

                                                    foreach (var file in fileList)
                                                    {
                                                        MethodInvoker methodInvoker5 = null;
                                                        MapiMessage currenMsg = olmParser.GetOlmMapiMessage(file, file.FileName);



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

                                                        if (skipByDate == false)
                                                        {
                                                            currentPstFolder.AddMessage(currenMsg);
                                                        }


                                                        x++;

                                                        if (lnkCurrentItem.InvokeRequired)
                                                        {
                                                            Label sourceControl = lnkCurrentItem;
                                                            if (methodInvoker5 == null) { methodInvoker5 = delegate { lnkCurrentItem.Text = @file.FileName; progressBar.Value = x; }; }
                                                            sourceControl.Invoke(methodInvoker5);
                                                        }
                                                        else
                                                        {
                                                            progressBar.Value = x;
                                                            if (currenMsg.Subject != null)
                                                            {
                                                                Label sourceControl = lnkCurrentItem;
                                                                object[] objects = { StringTable.Get(24704), x, StringTable.Get(23940), currenMsg.Subject.ToString(), StringTable.Get(23850) };
                                                                sourceControl.Text = string.Concat(objects);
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


                            ReleaseStore();
                        }
                        catch (Exception ex)
                        {
                            ReleaseStore();
                            MessageBox.Show(ex.Message);
                            errorfound = true;
                        }
                    }
                    else if (saveFormat == StringTable.Get(29024))
                    {
                        try
                        {
                            Domino.NotesSessionClass session = new Domino.NotesSessionClass();
                            session.Initialize("");

                            NotesDbDirectory dbDirectory = null;
                            NotesDatabase Addressdb = null, Templatedb = null, NewTempDB = null, NewAddressDB = null;
                            dbDirectory = session.GetDbDirectory("");

                            #region Get Lotus Notes Mail Template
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
                                AddressBooknsfdestinationPath = GetTargetNSFPath(destinationPath, true);
                                Addressdb = dbDirectory.OpenDatabase(StringTable.Get(29350), true);
                                NewAddressDB = Addressdb.CreateFromTemplate("", AddressBooknsfdestinationPath, true, 0);
                                NewAddressDB.Title = StringTable.Get(29378);
                                NewAddressDB.GrantAccess(StringTable.Get(29400), ACLLEVEL.ACLLEVEL_READER);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                                errorfound = true;
                            }
                            nsfdestinationPath = GetTargetNSFPath(destinationPath, false);
                            NewTempDB = Templatedb.CreateFromTemplate("", nsfdestinationPath, true, 0);
                            NewTempDB.Title = StringTable.Get(29378);
                            NewTempDB.GrantAccess(StringTable.Get(29400), ACLLEVEL.ACLLEVEL_READER);
                            #endregion

                            foreach (sourceFileList curruntsourceFileList in sourceFileListData)
                            {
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
                                        bool decision2 = ContainsNodeByFullName(item.TreeNode.FullPath);
                                        btnConvert.Invoke(new MethodInvoker(delegate { item.TreeNode.Checked = decision2; }));
                                    }
                                    catch
                                    { }

                                    if (item.TreeNode.Checked)
                                    {
                                        try
                                        {
                                            string path = newFile + StringTable.Get(4968) + item.FolderTreePath;

                                            string strFolder = get_string(path.ToString());


                                            if (strFolder.Substring(0, 1) == StringTable.Get(4968))
                                            {
                                                strFolder = strFolder.Substring(1);
                                            }

                                            NewTempDB.EnableFolder(strFolder);


                                            try
                                            {
                                                MethodInvoker methodInvoker2 = null;
                                                if (progressBar.InvokeRequired)
                                                {
                                                    ProgressBar sourceControl = progressBar;
                                                    if (methodInvoker2 == null) { methodInvoker2 = delegate { lblStatus.Text = StringTable.Get(23758); }; }
                                                    sourceControl.Invoke(methodInvoker2);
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
                                                olmParser.ExtractFileFromList(fileList);

                                                int x = 0;

                                                MethodInvoker methodInvoker4 = null;
                                                if (progressBar.InvokeRequired)
                                                {
                                                    ProgressBar sourceControl = progressBar;
                                                    if (methodInvoker4 == null) { methodInvoker4 = delegate { progressBar.Maximum = fileList.Count + 2; }; }
                                                    sourceControl.Invoke(methodInvoker4);
                                                }
                                                else
                                                {
                                                    progressBar.Maximum = fileList.Count + 2;
                                                }

                                                foreach (var file in fileList)
                                                {
                                                    MethodInvoker methodInvoker5 = null;
                                                    MapiMessage currenMsg = olmParser.GetOlmMapiMessage(file, file.FileName);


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

                                                    if (skipByDate == false)
                                                    {
                                                        if (currenMsg.MessageClass.ToLower().Contains(StringTable.Get(280)) || currenMsg.MessageClass.ToLower().Contains(StringTable.Get(11598)) || currenMsg.MessageClass.ToLower().Contains(StringTable.Get(29418)))
                                                        {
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

                                                            if (currenMsg.MessageClass.ToLower().Contains(StringTable.Get(280)))
                                                            {
                                                                #region To Create Contact

                                                                try
                                                                {
                                                                    MapiContact CMsg1 = new MapiContact();
                                                                    CMsg1 = (MapiContact)currenMsg.ToMapiMessageItem();

                                                                    NotesStream notesStream = session.CreateStream();
                                                                    NotesDocument doc = NewAddressDB.CreateDocument();
                                                                    doc.ReplaceItemValue(StringTable.Get(29458), StringTable.Get(29470));
                                                                    doc.ReplaceItemValue(StringTable.Get(29486), StringTable.Get(27988));
                                                                    NotesMIMEEntity notesMIMEEntity = doc.CreateMIMEEntity(StringTable.Get(29516));

                                                                    notesStream.WriteText(BodyBox, EOL_TYPE.EOL_ANY);

                                                                    MIME_ENCODING mIME_ENCODING = 0;
                                                                    if (StrType == StringTable.Get(24880))
                                                                    {
                                                                        notesMIMEEntity.SetContentFromText(notesStream, StringTable.Get(29528), mIME_ENCODING);
                                                                        session.ConvertMime = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        notesMIMEEntity.SetContentFromText(notesStream, StringTable.Get(29578), MIME_ENCODING.ENC_NONE);

                                                                    }

                                                                    notesStream.Close();


                                                                    doc.ReplaceItemValue(StringTable.Get(29602), currenMsg.DeliveryTime);
                                                                    doc.ReplaceItemValue(StringTable.Get(29626), CMsg1.NameInfo.Nickname);
                                                                    doc.ReplaceItemValue(StringTable.Get(29648), CMsg1.ProfessionalInfo.CompanyName);
                                                                    doc.ReplaceItemValue(StringTable.Get(29674), CMsg1.ProfessionalInfo.Title);
                                                                    doc.ReplaceItemValue(StringTable.Get(29694), CMsg1.ProfessionalInfo.DepartmentName);
                                                                    doc.ReplaceItemValue(StringTable.Get(29718), CMsg1.ProfessionalInfo.OfficeLocation);
                                                                    doc.ReplaceItemValue(StringTable.Get(29738), CMsg1.Body);
                                                                    doc.ReplaceItemValue(StringTable.Get(29756), CMsg1.ProfessionalInfo.Assistant);
                                                                    doc.ReplaceItemValue(StringTable.Get(29778), CMsg1.ProfessionalInfo.ManagerName);
                                                                    doc.ReplaceItemValue(StringTable.Get(29796), CMsg1.PersonalInfo.SpouseName);
                                                                    doc.ReplaceItemValue(StringTable.Get(29812), CMsg1.PersonalInfo.Children);
                                                                    doc.ReplaceItemValue(StringTable.Get(29832), CMsg1.Telephones.OtherTelephoneNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(29870), CMsg1.ElectronicAddresses.BusinessFax.FaxNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(29914), CMsg1.Telephones.CarTelephoneNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(29948), CMsg1.Telephones.CompanyMainTelephoneNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(29978), CMsg1.Telephones.DefaultTelephoneNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(30004), CMsg1.ElectronicAddresses.HomeFax.FaxNumber);
                                                                    doc.ReplaceItemValue(StringTable.Get(30044), CMsg1.PersonalInfo.PersonalHomePage);
                                                                    doc.ReplaceItemValue(StringTable.Get(30062), CMsg1.PhysicalAddresses.WorkAddress.PostalCode);
                                                                    doc.ReplaceItemValue(StringTable.Get(30084), CMsg1.PhysicalAddresses.WorkAddress.Country);

                                                                    doc.ReplaceItemValue(StringTable.Get(30114), CMsg1.PhysicalAddresses.HomeAddress.PostalCode);
                                                                    doc.ReplaceItemValue(StringTable.Get(30124), CMsg1.PhysicalAddresses.HomeAddress.Country);
                                                                    doc.ReplaceItemValue(StringTable.Get(30142), CMsg1.PhysicalAddresses.HomeAddress.Address);
                                                                    doc.ReplaceItemValue(StringTable.Get(30168), CMsg1.NameInfo.GivenName);
                                                                    doc.ReplaceItemValue(StringTable.Get(30188), CMsg1.PhysicalAddresses.HomeAddress.CountryCode);
                                                                    doc.ReplaceItemValue(StringTable.Get(30222), CMsg1.NameInfo.DisplayName);
                                                                    doc.ReplaceItemValue(StringTable.Get(30256), CMsg1.NameInfo.Initials);

                                                                    doc.ReplaceItemValue(StringTable.Get(30270), CMsg1.NameInfo.Surname);
                                                                    doc.ReplaceItemValue(StringTable.Get(30286), CMsg1.PhysicalAddresses.WorkAddress.Street);
                                                                    doc.ReplaceItemValue(StringTable.Get(30328), CMsg1.PhysicalAddresses.WorkAddress.City);
                                                                    doc.ReplaceItemValue(StringTable.Get(30352), CMsg1.PhysicalAddresses.WorkAddress.StateOrProvince);
                                                                    doc.ReplaceItemValue(StringTable.Get(30378), CMsg1.PhysicalAddresses.HomeAddress.Street);
                                                                    doc.ReplaceItemValue(StringTable.Get(30408), CMsg1.PhysicalAddresses.HomeAddress.City);
                                                                    doc.ReplaceItemValue(StringTable.Get(30420), CMsg1.PhysicalAddresses.HomeAddress.StateOrProvince);
                                                                    doc.ReplaceItemValue(StringTable.Get(30434), CMsg1.NameInfo.GivenName);
                                                                    doc.ReplaceItemValue(StringTable.Get(30456), CMsg1.NameInfo.MiddleName);
                                                                    doc.ReplaceItemValue(StringTable.Get(30486), CMsg1.NameInfo.Surname);

                                                                    if (CMsg1.ElectronicAddresses.Email1.EmailAddress != "")
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(30506), CMsg1.ElectronicAddresses.Email1.EmailAddress);
                                                                    }
                                                                    else if (CMsg1.ElectronicAddresses.Email2.EmailAddress != "")
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(30506), CMsg1.ElectronicAddresses.Email2.EmailAddress);
                                                                    }
                                                                    else
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(30506), CMsg1.ElectronicAddresses.Email3.EmailAddress);
                                                                    }

                                                                    doc.ReplaceItemValue(StringTable.Get(30532), CMsg1.NameInfo.DisplayName);
                                                                    doc.ReplaceItemValue(StringTable.Get(30558), CMsg1.PersonalInfo.PersonalHomePage);
                                                                    doc.ReplaceItemValue(StringTable.Get(30592), CMsg1.ProfessionalInfo.OfficeLocation);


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
                                                                    MapiCalendar CMsg1 = (MapiCalendar)currenMsg.ToMapiMessageItem();

                                                                    NotesDocument doc = NewTempDB.CreateDocument();

                                                                    doc.ReplaceItemValue(StringTable.Get(17596), StringTable.Get(23642));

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
                                                                        DateTime startdate = Convert.ToDateTime(CMsg1.StartDate);
                                                                        doc.ReplaceItemValue(StringTable.Get(30660), startdate);
                                                                        doc.ReplaceItemValue(StringTable.Get(30690), startdate);
                                                                        doc.ReplaceItemValue(StringTable.Get(30712), startdate);
                                                                    }
                                                                    catch
                                                                    {
                                                                    }


                                                                    try
                                                                    {
                                                                        DateTime enddate = Convert.ToDateTime(CMsg1.EndDate);
                                                                        doc.ReplaceItemValue(StringTable.Get(30748), enddate);
                                                                    }
                                                                    catch
                                                                    {
                                                                    }

                                                                    try
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(11916), CMsg1.Subject);
                                                                    }
                                                                    catch
                                                                    {
                                                                    }
                                                                    try
                                                                    {
                                                                        doc.ReplaceItemValue(StringTable.Get(29718), CMsg1.Location);
                                                                    }
                                                                    catch
                                                                    {
                                                                    }

                                                                    try
                                                                    {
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
                                                                        doc.ReplaceItemValue(StringTable.Get(29516), CMsg1.Body);
                                                                        doc.ReplaceItemValue(StringTable.Get(30774), To);
                                                                        doc.ReplaceItemValue(StringTable.Get(17596), currenMsg.SenderEmailAddress);
                                                                        if (string.IsNullOrEmpty(currenMsg.SenderEmailAddress))
                                                                        {
                                                                            doc.ReplaceItemValue(StringTable.Get(17596), StringTable.Get(23642));
                                                                        }
                                                                        doc.ReplaceItemValue(StringTable.Get(29718), CMsg1.Location);

                                                                        String UserName = session.UserName;
                                                                        doc.ReplaceItemValue(StringTable.Get(30790), StringTable.Get(30828));
                                                                        doc.AppendItemValue(StringTable.Get(30790), UserName);
                                                                        doc.ReplaceItemValue(StringTable.Get(29718), CMsg1.Location);
                                                                    }
                                                                    catch
                                                                    { }

                                                                    doc.ComputeWithForm(true, false);
                                                                    doc.Save(true, true, false);

                                                                    //Put into specified folder
                                                                    doc.PutInFolder(strFolder, true);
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


                                                            string GetFrom = currenMsg.SenderName;
                                                            if (!(currenMsg.SenderEmailAddress == "" || currenMsg.SenderEmailAddress == null))
                                                            {
                                                                GetFrom = GetFrom + StringTable.Get(11980) + currenMsg.SenderEmailAddress + StringTable.Get(11986);
                                                            }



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



                                                            NotesStream notesStream = session.CreateStream();
                                                            NotesDocument doc = NewTempDB.CreateDocument();
                                                            doc.ReplaceItemValue(StringTable.Get(29458), StringTable.Get(30862));

                                                            NotesMIMEEntity notesMIMEEntity = doc.CreateMIMEEntity(StringTable.Get(29516));
                                                            NotesMIMEHeader mIMEHeader = notesMIMEEntity.CreateHeader(StringTable.Get(11916));
                                                            mIMEHeader.SetHeaderVal(currenMsg.Subject);

                                                            mIMEHeader = notesMIMEEntity.CreateHeader(StringTable.Get(30774));
                                                            mIMEHeader.SetHeaderVal(Togetstr);


                                                            mIMEHeader = notesMIMEEntity.CreateHeader(StringTable.Get(30880));
                                                            mIMEHeader.SetHeaderVal(Ccgetstr);

                                                            mIMEHeader = notesMIMEEntity.CreateHeader(StringTable.Get(30896));
                                                            mIMEHeader.SetHeaderVal(Bccgetstr);

                                                            mIMEHeader = notesMIMEEntity.CreateHeader(StringTable.Get(17596));
                                                            mIMEHeader.SetHeaderVal(GetFrom);

                                                            doc.ReplaceItemValue(StringTable.Get(29602), currenMsg.DeliveryTime);

                                                            notesStream.WriteText(BodyBox, EOL_TYPE.EOL_ANY);

                                                            MIME_ENCODING mIME_ENCODING = 0;
                                                            if (StrType == StringTable.Get(24880))
                                                            {
                                                                notesMIMEEntity.SetContentFromText(notesStream, StringTable.Get(29528), mIME_ENCODING);
                                                                session.ConvertMime = true;
                                                            }
                                                            else
                                                            {
                                                                notesMIMEEntity.SetContentFromText(notesStream, StringTable.Get(29578), MIME_ENCODING.ENC_NONE);

                                                            }

                                                            notesStream.Close();

                                                            if (currenMsg.Attachments.Count > 0)
                                                            {
                                                                NotesRichTextItem richTextItem = doc.CreateRichTextItem(StringTable.Get(188));

                                                                foreach (Aspose.Email.Mapi.MapiAttachment MsgAttachment in currenMsg.Attachments)
                                                                {
                                                                    try
                                                                    {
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


                                                            doc.Save(true, true, false);

                                                            //Put into specified folder
                                                            doc.PutInFolder(strFolder, true);
                                                            #endregion
                                                        }
                                                    }

                                                    x++;

                                                    if (lnkCurrentItem.InvokeRequired)
                                                    {
                                                        Label sourceControl = lnkCurrentItem;
                                                        if (methodInvoker5 == null) { methodInvoker5 = delegate { lnkCurrentItem.Text = @file.FileName; progressBar.Value = x; }; }
                                                        sourceControl.Invoke(methodInvoker5);
                                                    }
                                                    else
                                                    {
                                                        progressBar.Value = x;
                                                        if (currenMsg.Subject != null)
                                                        {
                                                            Label sourceControl = lnkCurrentItem;
                                                            object[] objects = { StringTable.Get(24704), x, StringTable.Get(23940), currenMsg.Subject.ToString(), StringTable.Get(23850) };
                                                            sourceControl.Text = string.Concat(objects);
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
                        try
                        {
                            foreach (sourceFileList curruntsourceFileList in sourceFileListData)
                            {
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
                                        bool decision2 = ContainsNodeByFullName(item.TreeNode.FullPath);
                                        btnConvert.Invoke(new MethodInvoker(delegate { item.TreeNode.Checked = decision2; }));
                                    }
                                    catch
                                    { }

                                    if (item.TreeNode.Checked)
                                    {
                                        try
                                        {
                                            string path = newFile + StringTable.Get(4968) + item.FolderTreePath;
                                            string createPath = destinationPath + StringTable.Get(4968) + get_string(path);

                                            Directory.CreateDirectory(createPath);

                                            try
                                            {
                                                MethodInvoker methodInvoker2 = null;
                                                if (progressBar.InvokeRequired)
                                                {
                                                    ProgressBar sourceControl = progressBar;
                                                    if (methodInvoker2 == null) { methodInvoker2 = delegate { lblStatus.Text = StringTable.Get(23758); }; }
                                                    sourceControl.Invoke(methodInvoker2);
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
                                                olmParser.ExtractFileFromList(fileList);

                                                int x = 0;

                                                MethodInvoker methodInvoker4 = null;
                                                if (progressBar.InvokeRequired)
                                                {
                                                    ProgressBar sourceControl = progressBar;
                                                    if (methodInvoker4 == null) { methodInvoker4 = delegate { progressBar.Maximum = fileList.Count + 2; }; }
                                                    sourceControl.Invoke(methodInvoker4);
                                                }
                                                else
                                                {
                                                    progressBar.Maximum = fileList.Count + 2;
                                                }

                                                foreach (var file in fileList)
                                                {
                                                    MethodInvoker methodInvoker5 = null;
                                                    MapiMessage currenMsg = olmParser.GetOlmMapiMessage(file, file.FileName);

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

                                                    if (skipByDate == false)
                                                    {
                                                        if (saveFormat == StringTable.Get(24838))
                                                        {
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
                                                            if (currenMsg.MessageClass.ToLower().Contains(StringTable.Get(280)))
                                                            {
                                                                MapiContact currenMsg1 = (MapiContact)currenMsg.ToMapiMessageItem();
                                                                currenMsg1.Save(createPath + StringTable.Get(4968) + fileNameNew + StringTable.Get(11562) + x + StringTable.Get(24962), ContactSaveFormat.VCard);
                                                            }
                                                            x += 1;
                                                        }
                                                        else if (saveFormat == StringTable.Get(24858)) // Export As iCal
                                                        {
                                                            if (currenMsg.MessageClass.ToLower().Contains(StringTable.Get(11598)))
                                                            {
                                                                MapiCalendar currenMsg1 = (MapiCalendar)currenMsg.ToMapiMessageItem();
                                                                currenMsg1.Save(createPath + StringTable.Get(4968) + fileNameNew + StringTable.Get(11562) + x + StringTable.Get(24974), AppointmentSaveFormat.Ics);
                                                            }
                                                            x += 1;
                                                        }
                                                    }

                                                    if (lnkCurrentItem.InvokeRequired)
                                                    {
                                                        Label sourceControl = lnkCurrentItem;
                                                        if (methodInvoker5 == null) { methodInvoker5 = delegate { lnkCurrentItem.Text = @file.FileName; progressBar.Value = x; }; }
                                                        sourceControl.Invoke(methodInvoker5);
                                                    }
                                                    else
                                                    {
                                                        progressBar.Value = x;
                                                        if (currenMsg.Subject != null)
                                                        {
                                                            Label sourceControl = lnkCurrentItem;
                                                            object[] objects = { StringTable.Get(24704), x, StringTable.Get(23940), currenMsg.Subject.ToString(), StringTable.Get(23850) };
                                                            sourceControl.Text = string.Concat(objects);
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            { }


                                            #region Delete Folder if Empty

                                            try
                                            {

                                                int savedEmlFileCount = Directory.GetFiles(createPath, StringTable.Get(25120), SearchOption.AllDirectories).Length;
                                                if (savedEmlFileCount == 0 && Directory.Exists(createPath))

                                                {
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
                            MessageBox.Show(ex.Message);
                            errorfound = true;
                        }
                        #endregion
                    }
                    else if (saveFormat == StringTable.Get(25126)) // MBOX
                    {
                        string newFile1 = destinationPath + StringTable.Get(30922);
                        MboxStorageWriter storageWriter = null;
                        try
                        {
                            if (chkSplitOption.Checked)
                            {
                                storageWriter = new MboxrdStorageWriter(newFile1, false);
                            }





                            foreach (sourceFileList curruntsourceFileList in sourceFileListData)
                            {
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
                                        bool decision2 = ContainsNodeByFullName(item.TreeNode.FullPath);
                                        btnConvert.Invoke(new MethodInvoker(delegate { item.TreeNode.Checked = decision2; }));
                                    }
                                    catch
                                    { }

                                    if (item.TreeNode.Checked)
                                    {
                                        try
                                        {
                                            string path = newFile + StringTable.Get(4968) + item.FolderTreePath;
                                            string createPath = destinationPath + StringTable.Get(4968) + path;

                                            Directory.CreateDirectory(createPath);

                                            string foldname = new DirectoryInfo(createPath).Name;
                                            newFile1 = createPath + StringTable.Get(4968) + foldname + StringTable.Get(25138);

                                            if (!chkSplitOption.Checked)
                                            {
                                                storageWriter = new MboxrdStorageWriter(newFile1, false);
                                            }




                                            try
                                            {
                                                MethodInvoker methodInvoker2 = null;
                                                if (progressBar.InvokeRequired)
                                                {
                                                    ProgressBar sourceControl = progressBar;
                                                    if (methodInvoker2 == null) { methodInvoker2 = delegate { lblStatus.Text = StringTable.Get(23758); }; }
                                                    sourceControl.Invoke(methodInvoker2);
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
                                                olmParser.ExtractFileFromList(fileList);

                                                int x = 0;

                                                MethodInvoker methodInvoker4 = null;
                                                if (progressBar.InvokeRequired)
                                                {
                                                    ProgressBar sourceControl = progressBar;
                                                    if (methodInvoker4 == null) { methodInvoker4 = delegate { progressBar.Maximum = fileList.Count + 2; }; }
                                                    sourceControl.Invoke(methodInvoker4);
                                                }
                                                else
                                                {
                                                    progressBar.Maximum = fileList.Count + 2;
                                                }

                                                foreach (var file in fileList)
                                                {
                                                    MethodInvoker methodInvoker5 = null;
                                                    MapiMessage currenMsg = olmParser.GetOlmMapiMessage(file, file.FileName);


                                                    if (SoftwareAs.ToLower() != StringTable.Get(23858)) // Check if sofware as demo version
                                                    {
                                                        if (x > 29)
                                                        {
                                                            break;
                                                        }
                                                    }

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


                                                            string savingPath = tempPath + StringTable.Get(4968) + x.ToString() + StringTable.Get(23590);
                                                            currenMsg.Save(savingPath, SaveOptions.DefaultEml);

                                                            storageWriter.WriteMessage(MailMessage.Load(savingPath));

                                                            File.Delete(savingPath);
                                                        }
                                                        x++;

                                                        if (lnkCurrentItem.InvokeRequired)
                                                        {
                                                            Label sourceControl = lnkCurrentItem;
                                                            if (methodInvoker5 == null) { methodInvoker5 = delegate { lnkCurrentItem.Text = @file.FileName; progressBar.Value = x; }; }
                                                            sourceControl.Invoke(methodInvoker5);
                                                        }
                                                        else
                                                        {
                                                            progressBar.Value = x;
                                                            if (currenMsg.Subject != null)
                                                            {
                                                                Label sourceControl = lnkCurrentItem;
                                                                object[] objects = { StringTable.Get(24704), x, StringTable.Get(23940), currenMsg.Subject.ToString(), StringTable.Get(23850) };
                                                                sourceControl.Text = string.Concat(objects);
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    { }
                                                }
                                            }
                                            catch
                                            { }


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

                            if (chkSplitOption.Checked)
                            {
                                storageWriter.Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (chkSplitOption.Checked && storageWriter != null)
                            {
                                storageWriter.Dispose();
                            }
                            MessageBox.Show(ex.Message);
                            errorfound = true;
                        }
                    }

                    #region ProcessEnd

                    MethodInvoker methodInvoker9 = null;
                    if (btnConvert.InvokeRequired)
                    {
                        Button sourceControl = btnConvert;
                        if (methodInvoker9 == null)
                        {
                            methodInvoker9 = delegate
                            {
                                btnConvert.Enabled = true;
                                btnCancel.Enabled = true;
                                btnBack.Enabled = true;
                                btnBrowse.Enabled = true;
                                ((Control)lstItems).Enabled = true;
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
                            };
                        }
                        sourceControl.Invoke(methodInvoker9);
                    }
                    else
                    {
                        btnConvert.Enabled = true;
                        btnCancel.Enabled = true;
                        btnBack.Enabled = true;
                        btnBrowse.Enabled = true;
                        ((Control)lstItems).Enabled = true;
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
                    MessageBox.Show(ex.Message);
                    btnConvert.Invoke(new MethodInvoker(delegate
                    {
                        btnConvert.Enabled = true;
                        btnCancel.Enabled = true;
                        btnBack.Enabled = true;
                        btnBrowse.Enabled = true;
                        ((Control)lstItems).Enabled = true;
                        lblLoading.Visible = false;
                        loadingCircle.Active = false;
                    }));
                }
            }
        }
    }
}
