/*
 * Draws a 64x64 status tile: a caption label across the top and a 48x48 icon below it, taken from
 * an image table shared by all instances. Callers set ReadyStatus, which maps a logical state to
 * an image index through SetImageIndex and, when StatusTextAuto is on, to a caption. Assigning
 * StatusText sets the caption directly and turns automatic captions off. SetImageIndex decides
 * whether an image starts, continues or ends a multi-frame animation, and the OnIconBlink override
 * steps those frames or toggles a blink-off phase. OnPaint draws into an off-screen bitmap and
 * copies it to the screen with a color key, using state such as m_motionActive, m_warningActive
 * and m_iconBlinkEnable that the base class also declares.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EZPrinterCE.Properties;

namespace EZPrinterCE
{
	public partial class ReadyStatus_48x48_UC : MiniStatus_UC
	{
		/// <summary>
		/// Indexes into m_statusImages, with Count as the array length. Each run of consecutive
		/// values from a base icon to its ...LastIcon is one animation that OnIconBlink steps with
		/// ++, so values inside a run must stay contiguous and in frame order.
		/// </summary>
		public enum Images : int
		{
			/// <summary>
			/// Index 0 is never drawn, because OnPaint skips any index of 0 or below.
			/// </summary>
			blankIcon = 0,

			ConnectionDisabledIcon = 1,
			NotConnectedIcon = 2,
			OKReadyIcon = 3,
			CautionIcon = 4,
			NotReadyIcon = 5,
			UserInteractionRequiredIcon = 6,
			StandbyIcon = 7,

			/// <summary>
			/// SystemBusyIcon through SystemBusyLastIcon form a four-frame cycle: 8, 9, 10, 11,
			/// then back to 8.
			/// </summary>
			SystemBusyIcon = 8,
			SystemBusy2Icon = 9,
			SystemBusy3Icon = 10,
			SystemBusyLastIcon = 11,

			CameraBusyIcon = 12,
			CameraBusy2Icon = 13,
			CameraBusy3Icon = 14,
			CameraBusyLastIcon = 15,

			JobRunningIcon = 16,
			JobRunning2Icon = 17,
			JobRunning3Icon = 18,
			JobRunning4Icon = 19,
			JobRunning5Icon = 20,
			JobRunningLastIcon = 21,

			JobPausedIcon = 22,
			JobFinishedIcon = 23,
			JobTerminateIcon = 24,

			/// <summary>
			/// These tooth entries are distinct indexes. The ReadyStatus setter picks them only
			/// when m_isDentalIcon is true.
			/// </summary>
			JobRunningToothIcon = 25,
			JobRunningTooth2Icon = 26,
			JobRunningTooth3Icon = 27,
			JobRunningTooth4Icon = 28,
			JobRunningToothLastIcon = 29,
			JobFinishedToothIcon = 30,
			JobTerminateToothIcon = 31,

			CloseCoverIcon = 32,
			CloseCover2Icon = 33,
			CloseCover3Icon = 34,
			CloseCoverLastIcon = 35,

			CoverOpenFailed = 36,

			TableMoveDownIcon = 37,
			TableMoveUpIcon = 38,
			ThermalWaitIcon = 39,
			PlateTrimCutIcon = 40,

			CopyAllFilesInProgressIcon = 41,
			CopyAllFilesSuccessIcon = 42,
			CopyAllFilesFailedIcon = 43,
			TooManyTootsIcon = 44,
			TankTooLowIcon = 45,
			TankReadFailedIcon = 46,

			/// <summary>
			/// Used as the array size and as the exclusive upper bound checked in SetImageIndex.
			/// </summary>
			Count = 47
		};

		/// <summary>
		/// Logical states a caller reports. The ReadyStatus setter maps each one to an Images index
		/// and a caption, and several states share one image, for example AwakenIcon and ReadyIcon.
		/// </summary>
		public enum ReadyStatus_t
		{
			NoIcon,
			NotConnectedIcon,
			ReadyIcon,
			CautionIcon,
			NotReadyIcon,
			StandbyIcon,
			AwakenIcon,
			UserInteractionRequiredIcon,
			CloseCoverIcon,
			CoverOpenFailedIcon,
			BusyIcon,
			CameraBusyIcon,
			PrintingIcon,
			PrintingEngIcon,
			TableDownIcon,
			TableUpIcon,
			TableHomeIcon,
			PlateCrossUseIcon,
			PlateTrimCutIcon,
			JobPausedIcon,
			JobPausedEngIcon,
			JobFinishedIcon,
			JobTerminateIcon,
			TerminateIcon,
			SW_MismatchIcon,
			ThermalWaitIcon,
			CopyAllFilesInProgressIcon,
			CopyAllFilesSuccessIcon,
			CopyAllFilesFailedIcon,
			TooManyTootsIcon,
			TankTooLowIcon,
			TankReadFailedIcon
		}
		
		/// <summary>
		/// Defaults to NoIcon, while m_imageIndex starts at OKReadyIcon. Setting ReadyStatus to
		/// NoIcon first therefore changes nothing, because the setter only acts on a change.
		/// </summary>
		private ReadyStatus_t m_readyStatus;
		private bool m_isDentalIcon;
		/// <summary>
		/// The frame currently shown. During an animation it moves between m_motionBaseIconIndex
		/// and that sequence's ...LastIcon.
		/// </summary>
		private int m_imageIndex;
		/// <summary>
		/// When true, OnPaint leaves the icon out during the blink-off phase. Both SetImageIndex
		/// and the ReadyStatus setter clear it.
		/// </summary>
		private bool m_blinkActive;
		/// <summary>
		/// Counts OnIconBlink calls. It paces both frame steps and the blink phases and is reset to
		/// 0 each time either acts.
		/// </summary>
		private int m_blinkCounter;
		/// <summary>
		/// The off half of a blink cycle. It hides the icon when m_blinkActive is set, and it swaps
		/// the warning background back to m_BGcolor.
		/// </summary>
		private bool m_blinkCycleOff;
		/// <summary>
		/// First frame of the running animation, and the frame a sequence returns to after its
		/// ...LastIcon.
		/// </summary>
		private int m_motionBaseIconIndex;
		/// <summary>
		/// Its color key is set in the constructor, so pixels of m_transparentColor are not drawn,
		/// both when the icon is drawn and when the buffer is copied.
		/// </summary>
		System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();
		private System.Drawing.Image m_iconImage;
		/// <summary>
		/// Off-screen buffer sized to the control at the first paint. It is reused on every later
		/// paint and disposed in Dispose.
		/// </summary>
		private Bitmap m_imageBitmap;
		
		private System.Windows.Forms.Label ReadyStatus_label;

		/// <summary>
		/// Caption pushed into ReadyStatus_label. Either automatic captions fill it or StatusText
		/// sets it.
		/// </summary>
		private string m_statusText;
		private bool m_statusTextAuto;
		// static image files
		private static Image[] m_statusImages;

		public ReadyStatus_48x48_UC()
			: base()
		{
			// Must run before anything below that touches ReadyStatus_label or m_text, since the
			// designer code creates and configures them.
			InitializeComponent();
			m_imageIndex = (int)Images.OKReadyIcon;
			// Captured after InitializeComponent, so the normal background is the designer's Ivory
			// and not the default control color.
			m_BGcolor = this.BackColor;
			m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);
			m_statusTextAuto = false;
			m_text.Visible = false;

			// The table is static, so only the first instance loads it. Later instances reuse the
			// same Image objects, which is why Dispose does not release them.
			if (m_statusImages == null)
			{
				m_statusImages = new Image[(int)Images.Count];

				m_statusImages[(int)Images.blankIcon] = Resources.RedX_48x48;

				m_statusImages[(int)Images.ConnectionDisabledIcon] = Resources.Connection_Status_Network_Disable_48x48;
				m_statusImages[(int)Images.NotConnectedIcon] = Resources.Connection_Status_Network_Fail_48x48;
				m_statusImages[(int)Images.OKReadyIcon] = Resources.FaceSmile_48x48;
				m_statusImages[(int)Images.CautionIcon] = Resources.WarningYellow_48x48;
				m_statusImages[(int)Images.NotReadyIcon] = Resources.WarningRed_48x48;
				m_statusImages[(int)Images.UserInteractionRequiredIcon] = Resources.User_InterventionGray_48X48;
				m_statusImages[(int)Images.StandbyIcon] = Resources.Face_Snooze_48x48;
				m_statusImages[(int)Images.SystemBusyIcon] = Resources.Gears5_1_48X48;
				m_statusImages[(int)Images.SystemBusy2Icon] = Resources.Gears5_2_48X48;
				m_statusImages[(int)Images.SystemBusy3Icon] = Resources.Gears5_3_48X48;
				m_statusImages[(int)Images.SystemBusyLastIcon] = Resources.Gears5_4_48X48;
				m_statusImages[(int)Images.CameraBusyIcon] = Resources.Camera_48X48;
				m_statusImages[(int)Images.CameraBusy2Icon] = Resources.Camera_L_48X48;
				// Frame 3 reuses the centered camera image. The cycle therefore shows center,
				// left, center, right.
				m_statusImages[(int)Images.CameraBusy3Icon] = Resources.Camera_48X48;
				m_statusImages[(int)Images.CameraBusyLastIcon] = Resources.Camera_R_48X48;
				m_statusImages[(int)Images.JobRunningIcon] = Resources.Logo1_48X48;
				m_statusImages[(int)Images.JobRunning2Icon] = Resources.Logo2_48X48;
				m_statusImages[(int)Images.JobRunning3Icon] = Resources.Logo3_48X48;
				m_statusImages[(int)Images.JobRunning4Icon] = Resources.Logo4_48X48;
				m_statusImages[(int)Images.JobRunning5Icon] = Resources.Logo5_48X48;
				m_statusImages[(int)Images.JobRunningLastIcon] = Resources.Logo6_48X48;
				m_statusImages[(int)Images.JobFinishedIcon] = Resources.Job_CompleteLogo_48X48;
				m_statusImages[(int)Images.JobTerminateIcon] = Resources.Job_Terminate_48X48;
				m_statusImages[(int)Images.JobPausedIcon] = Resources.Printer_Pause_48X48;
				m_statusImages[(int)Images.CloseCoverIcon] = Resources.Cover_OpenBluL3_48X48;
				m_statusImages[(int)Images.CloseCover2Icon] = Resources.Cover_OpenBluL2_48X48;
				m_statusImages[(int)Images.CloseCover3Icon] = Resources.Cover_OpenBluL1_48X48;
				m_statusImages[(int)Images.CloseCoverLastIcon] = Resources.Cover_ClosedBlu_48X48;
				m_statusImages[(int)Images.CoverOpenFailed] = Resources.Cover_UnableToOpen_48x48;
				m_statusImages[(int)Images.TableMoveDownIcon] = Resources.TableDown_iconClickable_UC_EnabledImage;
				m_statusImages[(int)Images.TableMoveUpIcon] = Resources.TableUp_iconClickable_UC_EnabledImage;
				m_statusImages[(int)Images.ThermalWaitIcon] = Resources.Thermometer_HourGlass_30X48;
				m_statusImages[(int)Images.PlateTrimCutIcon] = Resources.FoamTrimCut_48x48;

				m_statusImages[(int)Images.CopyAllFilesInProgressIcon] = Resources.CopyLogFilesToStorageCard_48X48;
				m_statusImages[(int)Images.CopyAllFilesSuccessIcon] = Resources.CopyLogFilesToStorageCardSuccess_48X48;
				m_statusImages[(int)Images.CopyAllFilesFailedIcon] = Resources.CopyLogFilesToStorageCardFailed_48X48;

				// These three states reuse the red warning image. The ReadyStatus setter tells
				// them apart only by caption.
				m_statusImages[(int)Images.TooManyTootsIcon] = Resources.WarningRed_48x48;
				m_statusImages[(int)Images.TankTooLowIcon] = Resources.WarningRed_48x48;
				m_statusImages[(int)Images.TankReadFailedIcon] = Resources.WarningRed_48x48;
			}
		}
		//===========================================================
		protected override void Dispose(bool disposing)
		{
			// The attributes, buffer and brush belong to this instance and are released whatever
			// the value of disposing. The designer container is released only on an explicit
			// Dispose.
			if (m_imAttrib != null)
				m_imAttrib.Dispose();

			if (m_imageBitmap != null)
				m_imageBitmap.Dispose();

			if (m_brush != null)
				m_brush.Dispose();

			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}
		//===========================================================
		public ReadyStatus_t ReadyStatus
		{
			get
			{
				return (m_readyStatus);
			}
			set
			{
				// Assigning the current value again does nothing. This keeps a running animation
				// or blink from being reset by repeated updates of the same state.
				if (m_readyStatus != value)
				{
					m_readyStatus = value;
					// Blink, warning and the blink timer flag are cleared before SetImageIndex
					// runs. SetImageIndex turns m_iconBlinkEnable back on only for animated
					// images, so static states end up with blinking off.
					m_blinkActive = false;
					m_warningActive = false;
					m_iconBlinkEnable = false;

					switch (m_readyStatus)
					{
						// Unknown values and the states with no image of their own show the blank
						// index, which OnPaint never draws. With automatic captions on, the
						// caption is emptied.
						case ReadyStatus_t.NoIcon:
						case ReadyStatus_t.TableHomeIcon:
						case ReadyStatus_t.PlateCrossUseIcon:
						default:
							{
								SetImageIndex((int)Images.blankIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "";
								}
								break;
							}
						case ReadyStatus_t.NotConnectedIcon:
							{
								SetImageIndex((int)Images.NotConnectedIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "No Conn";
								}
								break;
							}
						case ReadyStatus_t.ReadyIcon:
							{
								SetImageIndex((int)Images.OKReadyIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Ready";
								}
								break;
							}
						case ReadyStatus_t.CautionIcon:
							{
								SetImageIndex((int)Images.CautionIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Caution";
								}
								break;
							}
						case ReadyStatus_t.NotReadyIcon:
							{
								SetImageIndex((int)Images.NotReadyIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Not Ready";
								}
								break;
							}
						case ReadyStatus_t.BusyIcon:
							{
								SetImageIndex((int)Images.SystemBusyIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Busy";
								}
								break;
							}
						case ReadyStatus_t.CameraBusyIcon:
							{
								SetImageIndex((int)Images.CameraBusyIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Scanning";
								}
								break;
							}
						case ReadyStatus_t.PrintingIcon:
							{
								// Both printing variants pick the tooth or standard running
								// animation base. SetImageIndex then starts or keeps the
								// animation.
								SetImageIndex(m_isDentalIcon ? (int)Images.JobRunningToothIcon : (int)Images.JobRunningIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Running";
								}
								break;

							}
						case ReadyStatus_t.PrintingEngIcon:
							{
								SetImageIndex(m_isDentalIcon ? (int)Images.JobRunningToothIcon : (int)Images.JobRunningIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Running";
								}
								break;
							}
						case ReadyStatus_t.JobPausedIcon:
							{
								SetImageIndex((int)Images.JobPausedIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Paused";
								}
								break;
							}
						case ReadyStatus_t.JobPausedEngIcon:
							{
								SetImageIndex((int)Images.JobPausedIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Paused";
								}
								break;
							}
						case ReadyStatus_t.StandbyIcon:
							{
								SetImageIndex((int)Images.StandbyIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Standby";
								}
								break;
							}
						case ReadyStatus_t.AwakenIcon:
							{
								SetImageIndex((int)Images.OKReadyIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Awaken";
								}
								break;
							}
						case ReadyStatus_t.UserInteractionRequiredIcon:
							{
								SetImageIndex((int)Images.UserInteractionRequiredIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "User Action";
								}
								break;
							}
						case ReadyStatus_t.CloseCoverIcon:
							{
								SetImageIndex((int)Images.CloseCoverIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Close Cover";
								}
								break;
							}
						case ReadyStatus_t.CoverOpenFailedIcon:
							{
								SetImageIndex((int)Images.CoverOpenFailed);
								if (m_statusTextAuto)
								{
									m_statusText = "Open Failed";
								}
								break;
							}
						case ReadyStatus_t.TableDownIcon:
							{
								SetImageIndex((int)Images.TableMoveDownIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Table Down";
								}
								break;
							}
						case ReadyStatus_t.TableUpIcon:
							{
								SetImageIndex((int)Images.TableMoveUpIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Table Up";
								}
								break;
							}
						case ReadyStatus_t.PlateTrimCutIcon:
							{
								SetImageIndex((int)Images.PlateTrimCutIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Plate Trim";
								}
								break;
							}
						case ReadyStatus_t.JobFinishedIcon:
							{
								SetImageIndex(m_isDentalIcon ? (int)Images.JobFinishedToothIcon : (int)Images.JobFinishedIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Job Finished";
								}
								break;
							}
						case ReadyStatus_t.JobTerminateIcon:
							{
								SetImageIndex(m_isDentalIcon ? (int)Images.JobTerminateToothIcon : (int)Images.JobTerminateIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Job Terminate";
								}
								break;
							}
						case ReadyStatus_t.TerminateIcon:
							{
								SetImageIndex((int)Images.JobTerminateIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Terminate";
								}
								break;
							}
						case ReadyStatus_t.SW_MismatchIcon:
							{
								// A software mismatch reuses the red not-ready image and differs
								// only by caption.
								SetImageIndex((int)Images.NotReadyIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Software";
								}
								break;
							}
						case ReadyStatus_t.ThermalWaitIcon:
							{
								SetImageIndex((int)Images.ThermalWaitIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Thermal Wait";
								}
								break;
							}
						case ReadyStatus_t.CopyAllFilesInProgressIcon:
							{
								SetImageIndex((int)Images.CopyAllFilesInProgressIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Copying";
								}
								break;
							}
						case ReadyStatus_t.CopyAllFilesSuccessIcon:
							{
								SetImageIndex((int)Images.CopyAllFilesSuccessIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Copy Success";
								}
								break;
							}
						case ReadyStatus_t.CopyAllFilesFailedIcon:
							{
								SetImageIndex((int)Images.CopyAllFilesFailedIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Copy Failed";
								}
								break;
							}

						case ReadyStatus_t.TooManyTootsIcon:
							{
								SetImageIndex((int)Images.TooManyTootsIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Too many TOOTS";
								}
								break;
							}

						case ReadyStatus_t.TankTooLowIcon:
							{
								SetImageIndex((int)Images.TankTooLowIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Tank too low";
								}
								break;
							}
						case ReadyStatus_t.TankReadFailedIcon:
							{
								SetImageIndex((int)Images.TankReadFailedIcon);
								if (m_statusTextAuto)
								{
									m_statusText = "Tank level read failed";
								}
								break;
							}
					}

					// Runs even when StatusTextAuto is off. In that case it reapplies the caption
					// last set through StatusText, so a manual caption survives status changes.
					ReadyStatus_label.Text = m_statusText;
				}
			}
		}
		//===========================================================
		public void SetMachineKind(MachineKind_t kind)
		{
			// Sets the flag the ReadyStatus setter reads to choose tooth or standard images. Kinds
			// not listed in the switch reach the final assignment after it. The flag is read only
			// on the next ReadyStatus change.
			switch (kind)
			{
				case MachineKind_t.UnknownUnit:
					m_isDentalIcon = false;
					return;

				case MachineKind_t.JewelryUnit:
				case MachineKind_t._3ZProUnit:
				case MachineKind_t._3ZStudioUnit:
				case MachineKind_t._3ZSprayUnit:
				case MachineKind_t._3ZMaxUnit:
				case MachineKind_t._3ZMax2Unit:
				case MachineKind_t._EPP_P66:
				case MachineKind_t._SYSS_FrameWorx:
					m_isDentalIcon = false;
					return;

				case MachineKind_t.DentalUnit:
				case MachineKind_t._3ZLabUnit:
				case MachineKind_t._SYSS_CrownWorx:
					m_isDentalIcon = false;
					return;
			}
			m_isDentalIcon = false;
		}
		//===========================================================
		public bool StatusTextAuto
		{
			get
			{
				return (m_statusTextAuto);
			}
			// Turning this on does not refresh the label by itself. The caption updates at the
			// next ReadyStatus change.
			set
			{
				if (m_statusTextAuto != value)
				{
					m_statusTextAuto = value;
				}
			}
		}
		//===========================================================
		public string StatusText
		{
			get
			{
				return (m_statusText);
			}
			set
			{
				if (m_statusText != value)
				{
					// Writes the label directly and turns automatic captions off, so later
					// ReadyStatus changes keep this text and do not overwrite it.
					m_statusText = ReadyStatus_label.Text = value;
					m_statusTextAuto = false;
				}
			}
		}
		//===========================================================
		private void SetImageIndex(int index)
		{
			// An index equal to the current frame, or outside 0 to Count-1, is ignored with no
			// repaint.
			if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
			{
				m_blinkActive = false;
				m_blinkCycleOff = false;

				// From a still image, only the five sequence base indexes start an animation. Any
				// other index, including a mid-sequence frame, is shown as a still image.
				if (!m_motionActive)
				{
					switch (index)
					{
						case (int)Images.SystemBusyIcon:
						case (int)Images.CameraBusyIcon:
						case (int)Images.JobRunningIcon:
						case (int)Images.JobRunningToothIcon:
						case (int)Images.CloseCoverIcon:
							// Records the base as the wrap target and asks the base class for
							// blink calls so OnIconBlink can step frames.
							m_motionActive = true;
							m_imageIndex = m_motionBaseIconIndex = index;
							m_iconBlinkEnable = true;
							break;

						default:
							m_motionActive = false;
							m_imageIndex = index;
							break;
					}
				}
				else if (m_motionActive)
				{
					switch (index)
					{
						case (int)Images.SystemBusyIcon:
						case (int)Images.SystemBusy2Icon:
						case (int)Images.SystemBusy3Icon:
						case (int)Images.SystemBusyLastIcon:
						case (int)Images.CameraBusyIcon:
						case (int)Images.CameraBusy2Icon:
						case (int)Images.CameraBusy3Icon:
						case (int)Images.CameraBusyLastIcon:
						case (int)Images.JobRunningIcon:
						case (int)Images.JobRunning2Icon:
						case (int)Images.JobRunning3Icon:
						case (int)Images.JobRunning4Icon:
						case (int)Images.JobRunning5Icon:
						case (int)Images.JobRunningLastIcon:
						case (int)Images.JobRunningToothIcon:
						case (int)Images.JobRunningTooth2Icon:
						case (int)Images.JobRunningTooth3Icon:
						case (int)Images.JobRunningTooth4Icon:
						case (int)Images.JobRunningToothLastIcon:
						case (int)Images.CloseCoverIcon:
						case (int)Images.CloseCover2Icon:
						case (int)Images.CloseCover3Icon:
						case (int)Images.CloseCoverLastIcon:
							m_iconBlinkEnable = true;
							// If the requested index equals the current base, the shown frame is
							// left as it is, so the animation continues. For example, with base 8
							// showing frame 10, a request for 8 keeps frame 10. A different index
							// switches to that sequence and restarts from that frame.
							if (index != m_motionBaseIconIndex)
							{
								m_imageIndex = m_motionBaseIconIndex = index;
							}
							break;

						default:
							// Leaving animation for a still image resets the base to blank.
							// m_blinkActive was cleared just above, so this also turns the blink
							// timer flag off.
							m_imageIndex = index;
							m_motionActive = false;
							m_motionBaseIconIndex = (int)Images.blankIcon;
							m_iconBlinkEnable = m_blinkActive;
							break;
					}
				}
				// Repaints only after an accepted change. Rejected calls return before reaching
				// this.
				this.Invalidate();
			}
		}
		//===========================================================

		private System.ComponentModel.IContainer components;
		//===========================================================
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}
		//===========================================================
		protected override void OnPaint(PaintEventArgs e)
		{
			// m_imageIndex stays within 0 to Count-1 through SetImageIndex and the wraps in
			// OnIconBlink. This lookup assumes the slot at that index is filled.
			m_iconImage = m_statusImages[m_imageIndex];

			if (m_imageBitmap == null)
			{
				// Created once at the control's size at first paint and reused afterward.
				m_imageBitmap = new Bitmap(Width, Height);
			}
			Graphics gc = Graphics.FromImage(m_imageBitmap);
			// Centers the icon horizontally and places it one pixel below the caption. With Width
			// 64, a 48-pixel icon and a 13-pixel label, it lands at x = 8, y = 14.
			System.Drawing.Rectangle rec = new System.Drawing.Rectangle((Width - m_iconImage.Width) / 2, ReadyStatus_label.Height + 1, m_iconImage.Width, m_iconImage.Height);

			// The warning color applies only while m_warningActive is set and the blink is in its
			// on phase, so a warning background flashes with the blink cycle.
			Color bgColor = m_warningActive && !m_blinkCycleOff ? m_warningColor : m_BGcolor;
			ReadyStatus_label.BackColor = bgColor;

			// The brush is made once and only recolored after that, so painting does not allocate
			// a new brush each time.
			if (m_brush == null)
			{
				m_brush = new System.Drawing.SolidBrush(bgColor);
			}
			m_brush.Color = bgColor;
			// Fills the whole buffer every paint. Together with the empty OnPaintBackground, this
			// removes the need for a separate background erase.
			gc.FillRectangle(m_brush, this.ClientRectangle);

			// The icon is hidden only when blinking is active and the cycle is in its off phase.
			// During animation m_blinkActive is false, so every frame is drawn.
			if (!m_blinkActive || !m_blinkCycleOff)
			{
				if (m_imageIndex > 0)
				{
					gc.DrawImage(m_iconImage, rec, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
				}
			}
			// Copies the finished buffer to the screen in one call, with the same color key
			// applied again.
			e.Graphics.DrawImage(m_imageBitmap, this.ClientRectangle, 0, 0, this.Width, this.Height, GraphicsUnit.Pixel, m_imAttrib);
			gc.Dispose();
		}
		//===========================================================
		protected override void OnIconBlink(EventArgs e)
		{
			// Number of calls to wait before a frame step, unless changed below. A step happens
			// once the counter exceeds this value, so the default steps every 6th call, running
			// jobs every 3rd and the cover sequence every 4th.
			int blinkFrames = 5;

			// After disposal, this only clears the blink request. It does not touch images or
			// invalidate.
			if (IsDisposed)
			{
				m_iconBlinkEnable = false;
			}
			else
			{
				m_blinkCounter++;

				if (m_motionBaseIconIndex == (int)Images.JobRunningIcon ||
					m_motionBaseIconIndex == (int)Images.JobRunningToothIcon)
				{
					blinkFrames = 2;
				}
				else if(m_motionBaseIconIndex == (int)Images.CloseCoverIcon)
				{
					blinkFrames = 3;			
				}
				
				// In motion, the counter only paces frame steps. The blink-phase branch below does
				// not run.
				if (m_motionActive)
				{
					if (m_blinkCounter > blinkFrames)
					{
						m_blinkCounter = 0;

						// A ...LastIcon frame wraps to the base, and any other frame advances by
						// one. For example, the running job sequence cycles 16 through 21 and then
						// returns to 16.
						if (m_imageIndex == (int)Images.SystemBusyLastIcon || 
							m_imageIndex == (int)Images.CameraBusyLastIcon ||
							m_imageIndex == (int)Images.JobRunningLastIcon ||
							m_imageIndex == (int)Images.JobRunningToothLastIcon ||
							m_imageIndex == (int)Images.CloseCoverLastIcon)
						{
							m_imageIndex = m_motionBaseIconIndex;
						}
						else
						{
							m_imageIndex++;
						}
						this.Invalidate();
					}
				}
				else
				{
					// Without motion, the counter drives an 11-call blink cycle. Calls 5 to 10 are
					// the off phase, and call 11 resets the counter to 0 and turns the phase back
					// on.
					if (m_blinkCounter > 10)
					{
						m_blinkCounter = 0;
						m_blinkCycleOff = false;
						this.Invalidate();
					}
					else if (m_blinkCounter == 5)
					{
						m_blinkCycleOff = true;
						this.Invalidate();
					}
				}
			}
		}
		//===========================================================
	}
}
