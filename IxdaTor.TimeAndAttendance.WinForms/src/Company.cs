/*
 * Edit form for a company record, built on DataForm. The designer part lays out a general-data tab
 * with identification, address and contact fields, plus a logo tab whose picture box is tied to
 * the select and delete buttons. This part reports DbCompany as the edited type, swaps the
 * designer's "#" placeholder captions for localized text, and narrows the short-name box once the
 * form loads.
 */
using System;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class Company : DataForm
    {
        public Company()
        {
            InitializeComponent();

            SetIcon(Bitmap16x16.Building);
        }

        protected override Type GetEditObjectType()
        {
            return typeof(DbCompany);
        }

        protected override void Localize()
        {
            base.Localize();

            // Captions are looked up by their Spanish text, after the base form's own localization
            // has run.
            Text = Local.GetString("Empresa");
            xtraTabPageGeneralData.Text = Local.GetString("Información general");
            layoutControlGroupIdentification.Text = Local.GetString("Identificación");
            layoutControlItemName.Text = Local.GetString("Nombre o razón social");
            layoutControlItemTaxId.Text = Local.GetString("RFC");
            layoutControlItemShortName.Text = Local.GetString("Nombre corto");
            
            layoutControlGroupAddress.Text = Local.GetString("Dirección");
            layoutControlItemStreet.Text = Local.GetString("Calle");
            layoutControlItemNumberOut.Text = Local.GetString("No. exterior");
            layoutControlItemNumberIn.Text = Local.GetString("No. interior");
            layoutControlItemAddress2.Text = Local.GetString("Colonia");
            layoutControlItemPostalCode.Text = Local.GetString("C.P.");
            layoutControlItemCity.Text = Local.GetString("Municipio o delegación");
            layoutControlItemState.Text = Local.GetString("Estado");
            layoutControlItemCountry.Text = Local.GetString("País");

            layoutControlGroupContact.Text = Local.GetString("Contacto");
            layoutControlItemWeb.Text = Local.GetString("Sitio web");
            layoutControlItemEMail.Text = Local.GetString("Correo electrónico");
            layoutControlItemPhone.Text = Local.GetString("Teléfono");

            xtraTabPageLogo.Text = Local.GetString("Logotipo");
            buttonExSelectLogo.Text = Local.GetString("Seleccionar logotipo...");
            buttonExDeleteLogo.Text = Local.GetString("Borrar logotipo");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Caps width at a third of the item, less twice its left padding. With the designer
            // width of 451 and left padding p, that is 150 - 2p; a height of 0 leaves height
            // uncapped.
            textEditShortName.MaximumSize = new System.Drawing.Size(layoutControlItemShortName.Size.Width / 3 - layoutControlItemShortName.Padding.Left * 2, 0);
        }
    }
}
