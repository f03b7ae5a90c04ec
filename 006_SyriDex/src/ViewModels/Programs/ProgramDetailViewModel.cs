/*
 * Backs the detail panel for one program. The constructor fills the localized labels and the robot
 * choice list. SetProgramItem copies the selected item's data into display properties on the UI
 * dispatcher. The Show methods switch panel sections by clearing every visibility flag before
 * setting one. SaveProgram edits the selected program in place and hands it to IDataService, while
 * CopyProgram builds a new private My Programs entry from a JSON copy of its file. FlagProgram
 * reports through the data service and turns any exception into an error response.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Extensions;
using SyriDex.Models;
using SyriDex.Services;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using Sytavan.Edu.Helper;
using System.Text.Json;

namespace SyriDex.ViewModels.Programs
{
    public class ProgramDetailViewModel : ObservableObject
    {
        /// <summary>
        /// Captured at construction. SetProgramItem, SaveProgram and CopyProgram run their UI-bound
        /// or data-service work through it, so the view model must be created on a UI thread.
        /// </summary>
        DispatcherQueue _dispatcher = DispatcherQueue.GetForCurrentThread();
        /// <summary>
        /// Resolved from the app's service provider when the instance is created. It is used for
        /// unique names, saving, copying and flagging.
        /// </summary>
        IDataService _dataService = (IDataService)App.Current.Services.GetService(typeof(IDataService));

        /// <summary>
        /// Every robot a user can choose from, filled once in the constructor.
        /// </summary>
        ObservableCollection<Sytavan.Edu.Models.ProgramRobot> _robotTypes = new System.Collections.ObjectModel.ObservableCollection<Sytavan.Edu.Models.ProgramRobot>();
        public ObservableCollection<Sytavan.Edu.Models.ProgramRobot> RobotTypes => _robotTypes;

        /// <summary>
        /// Robots of the current program; SetProgramItem and SaveProgram replace its contents.
        /// </summary>
        ObservableCollection<Sytavan.Edu.Models.ProgramRobot> _programRobots = new System.Collections.ObjectModel.ObservableCollection<Sytavan.Edu.Models.ProgramRobot>();
        public ObservableCollection<Sytavan.Edu.Models.ProgramRobot> ProgramRobots => _programRobots;
        /// <summary>
        /// The selected program. SaveProgram, CopyProgram and FlagProgram read their data from it,
        /// so SetProgramItem must have run and its queued work completed first.
        /// </summary>
        private IContentItem _programItem;
        public IContentItem ProgramItem
        {
            get { return _programItem; }
            set { SetProperty(ref _programItem, value); }
        }

        bool _isLoading = false;
        public bool IsLoading
        {
            get { return _isLoading; }
            set { SetProperty(ref _isLoading, value); }
        }

        bool _isSytavanProgram = false;
        public bool IsSytavanProgram
        {
            get { return _isSytavanProgram; }
            set { SetProperty(ref _isSytavanProgram, value); }
        }

        bool _errorVisible = false;
        public bool ErrorVisible
        {
            get { return _errorVisible; }
            set { SetProperty(ref _errorVisible, value); }
        }

        bool _downloadVisible = false;
        public bool DownloadVisible
        {
            get { return _downloadVisible; }
            set { SetProperty(ref _downloadVisible, value); }
        }

        bool _deleteProgramVisible = false;
        public bool DeleteProgramVisible
        {
            get { return _deleteProgramVisible; }
            set { SetProperty(ref _deleteProgramVisible, value); }
        }

        bool _editProgramVisible = false;
        public bool EditProgramVisible
        {
            get { return _editProgramVisible; }
            set { SetProperty(ref _editProgramVisible, value); }
        }

        bool _copyProgramVisible = false;
        public bool CopyProgramVisible
        {
            get { return _copyProgramVisible; }
            set { SetProperty(ref _copyProgramVisible, value); }
        }

        string? _ok;
        public string Ok
        {
            get { return _ok; }
            set { SetProperty(ref _ok, value); }
        }

        string? _cancel;
        public string Cancel
        {
            get { return _cancel; }
            set { SetProperty(ref _cancel, value); }
        }

        string? _edit;
        public string Edit
        {
            get { return _edit; }
            set { SetProperty(ref _edit, value); }
        }

        string? _copy;
        public string Copy
        {
            get { return _copy; }
            set { SetProperty(ref _copy, value); }
        }

        string? _delete;
        public string Delete
        {
            get { return _delete; }
            set { SetProperty(ref _delete, value); }
        }

        string? _download;
        public string Download
        {
            get { return _download; }
            set { SetProperty(ref _download, value); }
        }

        string? _share;
        public string Share
        {
            get { return _share; }
            set { SetProperty(ref _share, value); }
        }

        string? _viewProgram;
        public string ViewProgram
        {
            get { return _viewProgram; }
            set { SetProperty(ref _viewProgram, value); }
        }

        string? _viewProgramUrl;
        public string ViewProgramUrl
        {
            get { return _viewProgramUrl; }
            set { SetProperty(ref _viewProgramUrl, value); }
        }

        string? _publicPrivateImageUrl;
        public string PublicPrivateImageUrl
        {
            get { return _publicPrivateImageUrl; }
            set { SetProperty(ref _publicPrivateImageUrl, value); }
        }

        string? _publicPrivate;
        public string PublicPrivate
        {
            get { return _publicPrivate; }
            set { SetProperty(ref _publicPrivate, value); }
        }

        bool _myProgramStatusDetail = false;
        public bool MyProgramStatusDetail
        {
            get { return _myProgramStatusDetail; }
            set { SetProperty(ref _myProgramStatusDetail, value); }
        }

        bool _sytavanProgramStatusDetail = false;
        public bool SytavanProgramStatusDetail
        {
            get { return _sytavanProgramStatusDetail; }
            set { SetProperty(ref _sytavanProgramStatusDetail, value); }
        }

        string? _creatorImageUrl;
        public string CreatorImageUrl
        {
            get { return _creatorImageUrl; }
            set { SetProperty(ref _creatorImageUrl, value); }
        }

        string? _userName;
        public string UserName
        {
            get { return _userName; }
            set { SetProperty(ref _userName, value); }
        }

        string? _modifiedDate;
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set { SetProperty(ref _modifiedDate, value); }
        }

        string? _confirmDeleteText;
        public string ConfirmDeleteText
        {
            get { return _confirmDeleteText; }
            set { SetProperty(ref _confirmDeleteText, value); }
        }

        string? _progressPleaseWait;
        public string ProgressPleaseWait
        {
            get { return _progressPleaseWait; }
            set { SetProperty(ref _progressPleaseWait, value); }
        }

        string? _seeMore;
        public string? SeeMore
        {
            get { return _seeMore; }
            set { SetProperty(ref _seeMore, value); }
        }

        /// <summary>
        /// Labels are looked up once here from the Resources table and are not set again anywhere
        /// in this class.
        /// </summary>
        public ProgramDetailViewModel()
        {
            Ok = "okay".GetLocalized("Resources");
            Cancel = "cancel".GetLocalized("Resources");
            Edit = "edit_program".GetLocalized("Resources");
            Delete = "delete".GetLocalized("Resources");
            Download = "download_program".GetLocalized("Resources");
            Copy = "copy_program".GetLocalized("Resources");
            Share = "share".GetLocalized("Resources");
            ViewProgram = "view_program".GetLocalized("Resources");
            ConfirmDeleteText = "are_you_sure_you_want_to_delete_this_program".GetLocalized("Resources");
            Save = "save".GetLocalized("Resources");
            Title = "title".GetLocalized("Resources");
            Description = "description".GetLocalized("Resources");
            CompatibleRobots = "compatible_robots".GetLocalized("Resources");
            ProgressPleaseWait = "progress_please_wait".GetLocalized("Resources");
            SeeMore = "see_more".GetLocalized("Resources");
            NameYourProgram = "name_your_program".GetLocalized("Resources");
            // Called only here, so RobotTypes is filled once per instance.
            Sytavan.Edu.Models.ProgramRobot.GetChooseRobotList().ForEach(robotType => RobotTypes.Add(robotType));
        }


        /// <summary>
        /// Clears every section flag, leaving no section visible.
        /// </summary>
        public void ShowMain()
        {
            ResetUISections();
        }
        public void ShowConfirmDelete()
        {
            ResetUISections();
            DeleteProgramVisible = true;
        }
        public void ShowDownload()
        {
            ResetUISections();
            DownloadVisible = true;
        }
        public void ShowError()
        {
            ResetUISections();
            ErrorVisible = true;
        }

        public void ShowEditProgram()
        {
            ResetUISections();
            EditProgramVisible = true;
        }

        /// <summary>
        /// The title is set before the section turns visible, so the copy section opens with a
        /// suggested name. The localized format string receives ProgramTitle as its first argument.
        /// </summary>
        public void ShowCopyProgram()
        {
            ResetUISections();
            CopyProgramTitle = string.Format("copy_of_program".GetLocalized("Resources"), ProgramTitle);
            CopyProgramVisible = true;
        }

        /// <summary>
        /// Each Show method calls this first, so at most one section is visible at a time.
        /// </summary>
        public void ResetUISections()
        {
            ErrorVisible = false;
            DownloadVisible = false;
            DeleteProgramVisible = false;
            EditProgramVisible = false;
            CopyProgramVisible = false;
        }

        /// <summary>
        /// Returns before the fields change. The queued work is not awaited, so a caller that reads
        /// the display properties right after this call may see the previous program.
        /// </summary>
        public void SetProgramItem(IContentItem programItem)
        {
            _dispatcher.EnqueueAsync(delegate
            {
                ProgramItem = programItem;
                // TEXT and DRAW each pick their own icon. Any other canvas type, or a null item or
                // data, falls back to the block icon.
                ViewProgramUrl = ProgramItem?.ProgramData?.CanvasType == EduCanvasType.TEXT ? "../Images/view_button_icon_text.png" :
                ProgramItem?.ProgramData?.CanvasType == EduCanvasType.DRAW ? "../Images/view_button_icon_draw.png" : "../Images/view_button_icon_block.png";

                // A null item or data counts as private, both for the label and for the dot image
                // below.
                PublicPrivate = ProgramItem?.ProgramData?.IsPublic ?? false ? "public_status".GetLocalized("Resources") : "private_status".GetLocalized("Resources");
                PublicPrivateImageUrl = ProgramItem?.ProgramData?.IsPublic ?? false ? "../Images/sytavan_dot_green_small.png" : "../Images/sytavan_dot_red_small.png";

                CreatorImageUrl = ProfileViewModel.DefaultProfileUrl;
                // KidOrParent wins when non-empty, then CreatorName, then an empty string.
                UserName = !string.IsNullOrEmpty(ProgramItem?.ProgramData?.KidOrParent) ? ProgramItem?.ProgramData?.KidOrParent : (!string.IsNullOrEmpty(ProgramItem?.ProgramData?.CreatorName) ? ProgramItem?.ProgramData?.CreatorName : "");
                // A null item or data yields an empty string.
                ModifiedDate = ProgramItem?.ProgramData?.ModifiedDate.GetLocalizedRelativeDateString() ?? "";

                ProgramTitle = ProgramItem?.ProgramData?.Title ?? "";
                ProgramDescription = ProgramItem?.ProgramData?.Description ?? "";

                // The robot list is replaced only when the new program lists at least one robot.
                // Otherwise ProgramRobots keeps its current entries.
                if (programItem?.ProgramData?.EduRobots?.Count > 0)
                {

                    var robotList = Sytavan.Edu.Models.ProgramRobot.GetProgramRobots(programItem.ProgramData.EduRobots);
                    ProgramRobots.Clear();
                    robotList.ForEach(r =>
                    {
                        ProgramRobots.Add(r);
                    });
                }
            });
        }

        internal async Task<EduProgramFile?> DownloadAndOpenProgramFromUrl(EduProgram program)
        {
            // Same flow as the list view model's method. The download is outside the try, so its
            // failure reaches the caller. A null file is returned without storing, and a failed
            // upsert is logged while the file is still returned.
            var programFile = await SytavanEduApiService.Instance.Programs.GetProgramFile(program.ProgramUrl);
            try
            {
                if (programFile != null)
                {
                    programFile.Identifier = program.CwistId;
                    program.ProgramFile = programFile;
                    await SytavanEduRepository.Instance.Programs.UpsertAsync(program);
                }
            }
            catch (Exception exc)
            {
                Logger.Instance.Error(exc, "ProgramDetailViewModel DownloadAndOpenProgramFromUrl Error");
            }
            return programFile;
        }

        /// <summary>
        /// Edits the selected program object itself, so other holders of ProgramItem see the new
        /// values before the save completes. Does nothing when no program is selected.
        /// </summary>
        public async Task SaveProgram(string title, string description, List<Sytavan.Edu.Models.ProgramRobot> robots)
        {
            var program = ProgramItem?.ProgramData;
            if (program == null)
            {
                return;
            }

            // A null or empty title becomes the localized untitled name. The program's CwistId is
            // passed with the candidate name to GetUniqueProgramName.
            var uniqueProgramTitle = await _dataService.GetUniqueProgramName(string.IsNullOrEmpty(title) ? "untitled_program".GetLocalized("Resources")! : title, program.CwistId);
            // Trimmed after the uniqueness check, so the stored name is the unique name without
            // surrounding spaces.
            program.Title = uniqueProgramTitle.Trim();

            // description must not be null here; Trim on null throws before anything is saved.
            program.Description = description.Trim();

            // Robots chosen in the UI are converted to the stored robot form.
            program.EduRobots = Sytavan.Edu.Models.ProgramRobot.GetEduProgramRobots(robots);

            // Force saving when being connected to the internet
            program.SyncState = SyncState.PendingSync;

            program.ModifiedDate = DateTimeOffset.Now;

            program.KidOrParent = ProgramItem?.ProgramData?.KidOrParent ?? null;
            program.CreatorName = ProgramItem?.ProgramData?.CreatorName ?? null;

            // The save runs on the UI dispatcher and is awaited, so the display fields below
            // change only after UpdateProgramAsync has finished.
            await _dispatcher.EnqueueAsync(async () =>
            {
                await _dataService.UpdateProgramAsync(program);
            });

            // The displayed values take the untrimmed unique title, the untrimmed description and
            // the robots passed in.
            ProgramTitle = uniqueProgramTitle;
            ProgramDescription = description;
            ProgramRobots.Clear();
            robots.ForEach(r =>
            {
                ProgramRobots.Add(r);
            });
        }

        /// <summary>
        /// Does nothing when no item or no program file is loaded. Otherwise it adds a new program
        /// and leaves the selected one unchanged.
        /// </summary>
        public async Task CopyProgram(string programTitle)
        {
            var programFile = ProgramItem?.ProgramData.ProgramFile;
            if (programFile == null)
            {
                return;
            }

            // The copy gets its own file, made from the document, so the original keeps its own.
            // Generate a new identifier and a new file row for the copy
            programFile = JsonConvert.DeserializeObject<EduProgramFile>(programFile.ToJson())!;
            // A fresh GUID means the new file shares no identifier with the source.
            programFile.Identifier = Guid.NewGuid().ToString();
            // The copy does not keep the source file's Id.
            programFile.Id = 0;
            programFile.ModifiedOn = DateTimeOffset.Now;
            
            // Make sure the copy has the media saved
            programFile.MediaContentType = ProgramItem.ProgramData.MediaContentType;
            // Media comes from the program record, not from the copied file.
            programFile.Media = ProgramItem.ProgramData.Media;

            // The name is made unique for the new GUID and then trimmed before use.
            var name = await _dataService.GetUniqueProgramName(programTitle, programFile.Identifier);
            programFile.Name = name.Trim();
            // The copy starts private, offline and pending sync in My Programs. It takes the
            // item's description and the source program's images.
            var program = new EduProgram(programFile)
            {
                // Update metadata
                SyncState = SyncState.PendingSync,
                ModifiedDate = DateTimeOffset.Now,
                ProgramRequestType = ProgramRequestType.MyPrograms,
                Status = EduProgramStatus.Offline,
                IsPublic = false,
                Description = ProgramItem.Description,
                Images = ProgramItem.ProgramData.Images,
            };

            // Both writes run on the UI dispatcher, program first. CopyProgram completes only
            // after both have finished.
            await _dispatcher.EnqueueAsync(async () =>
            {
                var savedProgram = await _dataService.UpdateProgramAsync(program);
                // The program row is written before its file; the saved program's file carries the
                // platform id an upload gave it, so the file lands on that row.
                await _dataService.UpdateProgramFileAsync(savedProgram.ProgramFile, true);
            });
        }

        string _save;
        public string Save
        {
            get { return _save; }
            set { SetProperty(ref _save, value); }
        }

        string _title;
        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        string? _programTitle;
        public string ProgramTitle
        {
            get { return _programTitle; }
            set { SetProperty(ref _programTitle, value); }
        }

        string _copyProgramTitle;
        public string CopyProgramTitle
        {
            get { return _copyProgramTitle; }
            set { SetProperty(ref _copyProgramTitle, value); }
        }

        string _description;
        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value); }
        }

        string? _programDescription;
        public string ProgramDescription
        {
            get { return _programDescription; }
            set { SetProperty(ref _programDescription, value); }
        }

        string _nameYourProgram;
        public string NameYourProgram
        {
            get { return _nameYourProgram; }
            set { SetProperty(ref _nameYourProgram, value); }
        }

        string _compatibleRobots;
        public string CompatibleRobots
        {
            get { return _compatibleRobots; }
            set { SetProperty(ref _compatibleRobots, value); }
        }

        string? _flagItemToastMessage;
        public string FlagItemToastMessage
        {
            get { return _flagItemToastMessage; }
            set { SetProperty(ref _flagItemToastMessage, value); }
        }

        string? _userMessageTitle;
        public string UserMessageTitle
        {
            get { return _userMessageTitle; }
            set { SetProperty(ref _userMessageTitle, value); }
        }

        string? _userMessagePositiveButtonText;
        public string UserMessagePositiveButtonText
        {
            get { return _userMessagePositiveButtonText; }
            set { SetProperty(ref _userMessagePositiveButtonText, value); }
        }

        string? _userMessageNegativeButtonText;
        public string UserMessageNegativeButtonText
        {
            get { return _userMessageNegativeButtonText; }
            set { SetProperty(ref _userMessageNegativeButtonText, value); }
        }

        string? _userMessageBody;
        public string UserMessageBody
        {
            get { return _userMessageBody; }
            set { SetProperty(ref _userMessageBody, value); }
        }

        /// <summary>
        /// Exceptions do not reach the caller. They are logged and returned as a response with the
        /// default status code (0) and one error of code 0 carrying the exception message.
        /// </summary>
        internal async Task<ServerResponse<EduProgramFlagResponse>> FlagProgram()
        {
            try
            {
                // The program's CwistId is sent in string form.
                return await _dataService.FlagProgram(ProgramItem.CwistId.ToString());
            }
            catch (Exception exc)
            {
                Logger.Instance.Error(exc, $"Error flagging a program item {ProgramItem.CwistId}");
                var pe = new PlatformError();
                pe.Errors.Add(new PlatformError.Error() { Code = 0, Message = exc.Message });
                return new ServerResponse<EduProgramFlagResponse>(default(HttpStatusCode), pe);
            }
        }
    }
}
