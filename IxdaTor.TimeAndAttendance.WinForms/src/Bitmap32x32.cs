/*
 * Exposes the application's compiled-in 32x32 bitmaps as static read-only properties whose getters
 * forward straight to entries of Properties.Resources and keep no state of their own. ProductIcon
 * is the exception: it is an auto-property with an initialiser, so it is computed once by passing
 * BitmapMisc.AdministratorIcon through ImageProcessing.LimitBitmapToMaxSize with a 32 by 32 limit,
 * and later reads return that cached value. The initialiser runs at the latest when ProductIcon is
 * first read, and AdministratorIcon depends on Product.ProductId, so that id must already be one
 * of the products BitmapMisc handles by then. Otherwise the NotSupportedException comes out
 * wrapped in a TypeInitializationException.
 */
using System;
using System.Drawing;
using Microsoft.VisualBasic;
using IxdaTor.Util;
namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// This module allows easy access to all the 32x32 images compiled to the application
    /// </summary>
    public static class Bitmap32x32
    {
        /// <summary>
        /// All properties from here to Windows except TimeClockIcon have one shape: the getter
        /// returns the Properties.Resources entry named Bitmap32x32_ followed by the property name.
        /// A new image therefore needs both a resource entry and a property with the matching
        /// suffix.
        /// </summary>
        public static Bitmap Add
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Add;
            }
        }
        public static Bitmap AddItem
        {
            get
            {
                return Properties.Resources.Bitmap32x32_AddItem;
            }
        }
        public static Bitmap Clear
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Clear;
            }
        }

        public static Bitmap Close
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Close;
            }
        }
        public static Bitmap Content
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Content;
            }
        }
        /// <summary>
        /// Inside this class the simple name Convert resolves to this property, not to
        /// System.Convert, so any code added here that needs the framework type must qualify it as
        /// System.Convert.
        /// </summary>
        public static Bitmap Convert
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Convert;
            }
        }
        public static Bitmap Copy
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Copy;
            }
        }
        public static Bitmap Customer
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Customer;
            }
        }
        public static Bitmap Cut
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Cut;
            }
        }
        public static Bitmap Database
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Database;
            }
        }
        public static Bitmap DatabaseGo
        {
            get
            {
                return Properties.Resources.Bitmap32x32_DatabaseGo;
            }
        }
        public static Bitmap DeleteDataSource
        {
            get
            {
                return Properties.Resources.Bitmap32x32_DeleteDataSource;
            }
        }
        public static Bitmap DrillDown
        {
            get
            {
                return Properties.Resources.Bitmap32x32_DrillDown;
            }
        }
        public static Bitmap Edit
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Edit;
            }
        }
        public static Bitmap Error
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Error;
            }
        }
        public static Bitmap ExcelExports
        {
            get
            {
                return Properties.Resources.Bitmap32x32_ExcelExports;
            }
        }
        public static Bitmap FileExtensionLog
        {
            get
            {
                return Properties.Resources.Bitmap32x32_FileExtensionLog;
            }
        }
        public static Bitmap Fingerprint
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Fingerprint;
            }
        }
        public static Bitmap FlashdiskLogo
        {
            get
            {
                return Properties.Resources.Bitmap32x32_FlashdiskLogo;
            }
        }
        public static Bitmap GearIn
        {
            get
            {
                return Properties.Resources.Bitmap32x32_GearIn;
            }
        }
        public static Bitmap Gift
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Gift;
            }
        }
        public static Bitmap IDE
        {
            get
            {
                return Properties.Resources.Bitmap32x32_IDE;
            }
        }
        public static Bitmap Index
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Index;
            }
        }
        public static Bitmap Info
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Info;
            }
        }
        public static Bitmap KnowledgeBaseArticle
        {
            get
            {
                return Properties.Resources.Bitmap32x32_KnowledgeBaseArticle;
            }
        }
        public static Bitmap LicenseKey
        {
            get
            {
                return Properties.Resources.Bitmap32x32_LicenseKey;
            }
        }
        public static Bitmap Lightning
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Lightning;
            }
        }
        public static Bitmap LockOpen
        {
            get { return Properties.Resources.Bitmap32x32_LockOpen; }
        }

        /// <summary>
        /// The four MapPin colours are four separate resource entries. Nothing in this class maps a
        /// colour value to an image, so a caller picks the colour by choosing the property.
        /// </summary>
        public static Bitmap MapPinBlue
        {
            get
            {
                return Properties.Resources.Bitmap32x32_MapPinBlue;
            }
        }
        public static Bitmap MapPinGreen
        {
            get
            {
                return Properties.Resources.Bitmap32x32_MapPinGreen;
            }
        }
        public static Bitmap MapPinRed
        {
            get
            {
                return Properties.Resources.Bitmap32x32_MapPinRed;
            }
        }
        public static Bitmap MapPinYellow
        {
            get
            {
                return Properties.Resources.Bitmap32x32_MapPinYellow;
            }
        }
        public static Bitmap MaterialOutlinedCancel
        {
            get
            {
                return Properties.Resources.Bitmap32x32_MaterialOutlinedCancel;
            }
        }
        public static Bitmap MaterialOutlinedOK
        {
            get
            {
                return Properties.Resources.Bitmap32x32_MaterialOutlinedOK;
            }
        }
        public static Bitmap New
        {
            get
            {
                return Properties.Resources.Bitmap32x32_New;
            }
        }
        public static Bitmap NewContact
        {
            get
            {
                return Properties.Resources.Bitmap32x32_NewContact;
            }
        }
        /// <summary>
        /// The Dim images are their own resource entries, not derived from NewContact at run time,
        /// so replacing one image leaves its partner unchanged.
        /// </summary>
        public static Bitmap NewContactDim
        {
            get
            {
                return Properties.Resources.Bitmap32x32_NewContactDim;
            }
        }
        public static Bitmap Newspaper
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Newspaper;
            }
        }
        public static Bitmap NewspaperDim
        {
            get
            {
                return Properties.Resources.Bitmap32x32_NewspaperDim;
            }
        }
        public static Bitmap NextGreen
        {
            get
            {
                return Properties.Resources.Bitmap32x32_NextGreen;
            }
        }
        public static Bitmap Open
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Open;
            }
        }
        public static Bitmap OutlookCalendarDay
        {
            get
            {
                return Properties.Resources.Bitmap32x32_OutlookCalendarDay;
            }
        }
        public static Bitmap PageOrientationPortrait
        {
            get
            {
                return Properties.Resources.Bitmap32x32_PageOrientationPortrait;
            }
        }
        public static Bitmap PageSetup
        {
            get
            {
                return Properties.Resources.Bitmap32x32_PageSetup;
            }
        }
        public static Bitmap Paper
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Paper;
            }
        }
        public static Bitmap Paste
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Paste;
            }
        }
        public static Bitmap Reading
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Reading;
            }
        }
        public static Bitmap Redo
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Redo;
            }
        }
        public static Bitmap Save
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Save;
            }
        }
        public static Bitmap Scripts
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Scripts;
            }
        }
        public static Bitmap ShowWorkTimeOnly
        {
            get
            {
                return Properties.Resources.Bitmap32x32_ShowWorkTimeOnly;
            }
        }
        public static Bitmap SoundNone
        {
            get
            {
                return Properties.Resources.Bitmap32x32_SoundNone;
            }
        }
        /// <summary>
        /// Follows the same pairing as NewContactDim: SoundNoneDim, SpeakersDim and TextBoxDim each
        /// read a separate resource entry from their non-dim partner.
        /// </summary>
        public static Bitmap SoundNoneDim
        {
            get
            {
                return Properties.Resources.Bitmap32x32_SoundNoneDim;
            }
        }
        public static Bitmap Speakers
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Speakers;
            }
        }
        public static Bitmap SpeakersDim
        {
            get
            {
                return Properties.Resources.Bitmap32x32_SpeakersDim;
            }
        }
        public static Bitmap SwitchTimeScalesTo
        {
            get
            {
                return Properties.Resources.Bitmap32x32_SwitchTimeScalesTo;
            }
        }
        public static Bitmap TextBox
        {
            get
            {
                return Properties.Resources.Bitmap32x32_TextBox;
            }
        }
        public static Bitmap TextBoxDim
        {
            get
            {
                return Properties.Resources.Bitmap32x32_TextBoxDim;
            }
        }
        /// <summary>
        /// Breaks the naming pattern: it reads Bitmap32_TimeClockIcon, without the x32 part, so
        /// renaming resources by prefix has to handle this entry on its own.
        /// BitmapMisc.TimeClockIcon reads yet another entry, Bitmap_TimeClock.
        /// </summary>
        public static Bitmap TimeClockIcon
        {
            get
            {
                return Properties.Resources.Bitmap32_TimeClockIcon;
            }
        }
        public static Bitmap TrafficLightsRed
        {
            get
            {
                return Properties.Resources.Bitmap32x32_TrafficLightsRed;
            }
        }
        public static Bitmap Undo
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Undo;
            }
        }
        /// <summary>
        /// Last of the forwarding getters. ProductIcon, declared after it, is the only member whose
        /// value is computed once and then kept.
        /// </summary>
        public static Bitmap Windows
        {
            get
            {
                return Properties.Resources.Bitmap32x32_Windows;
            }
        }
        /// <summary>
        /// A downsized icon limited to a maximum size of 32x32 px.
        /// </summary>
        /// <returns>The hopefully limited icon.</returns>
        /// <remarks>Icons of larger size are not readily resized in a projection that keeps visible quality sufficient.</remarks>
        public static Bitmap ProductIcon { get; } = ImageProcessing.LimitBitmapToMaxSize(BitmapMisc.AdministratorIcon, 32, 32);
    }
}
