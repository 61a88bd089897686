/*
 * A DevExpress picture editor that is read-only and unfocusable, so its image changes only through
 * optional external select and delete buttons or through Value. Every assigned image passes
 * through the ImageChanged handler, which swaps in a size-limited bitmap and updates whether the
 * delete button is enabled.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
  public class PictureEditEx : PictureEdit, IValuable, IValuable<Image>
  {
    private static readonly FileOpener FileOpener = new FileOpener();
    
    private SimpleButton m_DeleteButton;

    private SimpleButton m_SelectButton;

    public PictureEditEx()
    {
      this.ImageChanged += this.Me_ImageChanged;
      this.Properties.AllowFocused = false;
      // Read-only with no menu, so users cannot paste or load images directly in the editor.
      this.Properties.ReadOnly = true;
      this.Properties.ShowMenu = false;
    }

    public SimpleButton DeleteButton
    {
      get => this.m_DeleteButton;
      set
      {
        // Unhooking the old button stops a replaced button from still clearing the image.
        if (this.m_DeleteButton != null)
          this.m_DeleteButton.Click -= this.DeleteButton_Click;
        this.m_DeleteButton = value;
        if (this.m_DeleteButton != null)
          this.m_DeleteButton.Click += this.DeleteButton_Click;
        this.RefreshDeleteButtonEnabled();
      }
    }

    public int MaxImageHeight { get; set; }

    public int MaxImageWidth { get; set; }

    public SimpleButton SelectButton
    {
      get => this.m_SelectButton;
      set
      {
        if (this.m_SelectButton != null)
          this.m_SelectButton.Click -= this.SelectButton_Click;
        this.m_SelectButton = value;
        if (this.m_SelectButton != null)
          this.m_SelectButton.Click += this.SelectButton_Click;
      }
    }

    public Image Value
    {
      get => this.Image;
      set => this.Image = value;
    }

    public object GetValue() => this.Value;

    /// <summary>
    /// A non-Image argument throws InvalidCastException, and null clears the image.
    /// </summary>
    public void SetValue(object value) => this.Value = (Image) value;

    private void DeleteButton_Click(object sender, EventArgs e)
    {
      this.Image = null;
      this.Focus();
    }

    private void Me_ImageChanged(object sender, EventArgs e)
    {
      if (this.Image != null)
      {
        // Unhooking stops the reassignment below from re-entering this handler. For example, with
        // MaxImageWidth 0 and MaxImageHeight 200, the width limit becomes the image's own width.
        this.ImageChanged -= this.Me_ImageChanged;
        this.Image = ImageProcessing.LimitBitmapToMaxSize((Bitmap) this.Image, this.MaxImageWidth > 0 ? this.MaxImageWidth : this.Image.Width, this.MaxImageHeight > 0 ? this.MaxImageHeight : this.Image.Height);
        this.ImageChanged += this.Me_ImageChanged;
      }
      this.RefreshDeleteButtonEnabled();
    }

    private void RefreshDeleteButtonEnabled()
    {
      if (this.DeleteButton == null)
        return;
      this.DeleteButton.Enabled = this.Image != null;
    }

    private void SelectButton_Click(object sender, EventArgs e)
    {
      // The opened bitmap is disposed when the using block ends, so a clone is kept. A null result
      // leaves the current image as it is.
      using (Image image = FileOpener.OpenBitmap(this.FindForm()))
      {
        if (image != null)
        {
          if (this.Image != null)
          {
            // The old image is disposed before it is replaced.
            this.Image.Dispose();
            this.Image = null;
          }
          this.Image = (Bitmap) image.Clone();
        }
      }
      this.Focus();
    }
  }
}
