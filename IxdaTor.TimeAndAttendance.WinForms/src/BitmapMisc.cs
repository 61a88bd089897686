/*
 * Exposes a mixed set of application bitmaps as static read-only properties, most of which forward
 * directly to a Properties.Resources entry. AdministratorIcon and Splash instead choose their
 * image on every read from the global Product.ProductId, and Splash also looks at Product.Country
 * for one product. For an id outside the five listed cases both throw NotSupportedException, so
 * they must not be read before the product id has been set. Bitmap32x32.ProductIcon builds its
 * scaled icon from AdministratorIcon.
 */
using System;
using System.Drawing;
using Microsoft.VisualBasic;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public static class BitmapMisc
    {
        public static Bitmap A6
        {
            get
            {
                return Properties.Resources.Bitmap_A6;
            }
        }
        public static Bitmap A7
        {
            get
            {
                return Properties.Resources.Bitmap_A7;
            }
        }
        /// <summary>
        /// Re-evaluated on each read, so a change to Product.ProductId shows up on the next access.
        /// Each of the five handled ids has its own image; any other ProductIds value reaches the
        /// default branch and throws.
        /// </summary>
        public static Bitmap AdministratorIcon
        {
            get
            {
                switch (Product.ProductId)
                {
                    case ProductIds.AccountingSafetyBox:
                        return Properties.Resources.Bitmap_TI_POWER;

                    case ProductIds.VistaTimeMax:
                        return Properties.Resources.Bitmap_TIMEMAX;

                    case ProductIds.VistaZalleRex:
                        return Properties.Resources.Bitmap_ZalleRex;

                    case ProductIds.VistaTimeOffice:
                        return Properties.Resources.Bitmap_TimeOffice;

                    case ProductIds.VistaUnlock:
                        return Properties.Resources.Bitmap_UNLOCK;

                    default:
                        throw new System.NotSupportedException();
                }
            }
        }
        public static Bitmap CrAppStoreBadge
        {
            get { return Properties.Resources.Bitmap_CrappStoreBadge; }
        }
        public static Bitmap DeleteSign
        {
            get
            {
                return Properties.Resources.Bitmap_DeleteSign;
            }
        }
        public static Bitmap DeviceActivation
        {
            get
            {
                return Properties.Resources.Bitmap_DeviceActivation;
            }
        }
        public static Bitmap F20
        {
            get
            {
                return Properties.Resources.Bitmap_F20;
            }
        }
        /// <summary>
        /// Reads Bitmap_F20, the same resource entry as F20 above, so both properties return that
        /// one image.
        /// </summary>
        public static Bitmap F20H
        {
            get
            {
                return Properties.Resources.Bitmap_F20;
            }
        }
        public static Bitmap FingerIndex
        {
            get
            {
                return Properties.Resources.Bitmap_FingerIndex;
            }
        }
        public static Bitmap EY360
        {
            get { return Properties.Resources.Bitmap_EY360; }
        }
        public static Bitmap FingerMiddle
        {
            get
            {
                return Properties.Resources.Bitmap_FingerMiddle;
            }
        }
        public static Bitmap FingerPinky
        {
            get
            {
                return Properties.Resources.Bitmap_FingerPinky;
            }
        }
        public static Bitmap FingerRing
        {
            get
            {
                return Properties.Resources.Bitmap_FingerRing;
            }
        }
        public static Bitmap FingerThumb
        {
            get
            {
                return Properties.Resources.Bitmap_FingerThumb;
            }
        }
        public static Bitmap GooglePlayBadge
        {
            get { return Properties.Resources.Bitmap_GooglePlayBadge; }
        }
        public static Bitmap Hand
        {
            get
            {
                return Properties.Resources.Bitmap_Hand;
            }
        }
        public static Bitmap MD60
        {
            get
            {
                return Properties.Resources.Bitmap_MD60;
            }
        }
        /// <summary>
        /// Reads Bitmap_MD60, the same resource entry as MD60 above, so the two properties return
        /// that one image.
        /// </summary>
        public static Bitmap NewMD60
        {
            get { return Properties.Resources.Bitmap_MD60; }
        }
        public static Bitmap PersonMale
        {
            get
            {
                return Properties.Resources.Bitmap_PersonMale;
            }
        }
        public static Bitmap RealVistaDataPrimaryKey
        {
            get
            {
                return Properties.Resources.Bitmap_RealVistaDataPrimaryKey;
            }
        }
        public static Bitmap RealVistaNetworkingKeys
        {
            get
            {
                return Properties.Resources.Bitmap_RealVistaNetworkingKeys;
            }
        }
        /// <summary>
        /// Uses the same five product cases as AdministratorIcon, and unlisted ids throw. For
        /// example, VistaZalleRex with Product.Country equal to Spain yields
        /// Bitmap_SplashZalleRexES, while VistaZalleRex with any other country yields
        /// Bitmap_SplashZalleRex.
        /// </summary>
        public static Bitmap Splash
        {
            get
            {
                switch (Product.ProductId)
                {
                    case ProductIds.AccountingSafetyBox:
                        return Properties.Resources.Bitmap_SplashTI_POWER;

                    case ProductIds.VistaTimeMax:
                        return Properties.Resources.Bitmap_SplashTIMEMAX;

                    case ProductIds.VistaZalleRex:
                        // Only VistaZalleRex checks the country; every other product shows one
                        // splash for all countries.
                        if (Product.Country == IxdaTor.Util.Country.Spain)
                        {
                            return Properties.Resources.Bitmap_SplashZalleRexES;
                        }
                        else
                        {
                            return Properties.Resources.Bitmap_SplashZalleRex;
                        }

                    case ProductIds.VistaTimeOffice:
                        return Properties.Resources.Bitmap_SplashTimeOffice;

                    case ProductIds.VistaUnlock:
                        return Properties.Resources.Bitmap_SplashUNLOCK;

                    default:
                        throw new System.NotSupportedException();
                }
            }
        }
        public static Bitmap SupervistaAccountingSafetyBox
        {
            get
            {
                return Properties.Resources.Bitmap_SupervistaAccountingSafetyBox;
            }
        }
        /// <summary>
        /// Reads Bitmap_TimeClock, a different entry from the Bitmap32_TimeClockIcon behind
        /// Bitmap32x32.TimeClockIcon.
        /// </summary>
        public static Bitmap TimeClockIcon
        {
            get
            {
                return Properties.Resources.Bitmap_TimeClock;
            }
        }
        public static Bitmap VistaMail
        {
            get
            {
                return Properties.Resources.Bitmap_VistaMail;
            }
        }
    }
}
