/*
 * Shows a left and a right hand picture and lets the user pick one finger by clicking it; the
 * chosen finger is kept in Value. Shared static data, built once in the static constructor, holds
 * the hand images, one highlighted image per finger, and each finger's clickable rectangle in
 * image pixels. Mouse handlers scale those rectangles to the current box size to hit-test clicks
 * and pick the cursor. Setting Value swaps in the highlighted image, updates the caption and
 * raises ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms.Controls
{
  public partial class FingerSelector : UserControl
  {
    public FingerSelector()
    {
      InitializeComponent();
      pictureBoxLeft.Image = LeftHand;
      pictureBoxRight.Image = RightHand;
      // Both widths use the left box's height because both boxes are docked at full height;
      // keeping width = height × ImageRatio means Zoom mode fills the box exactly, so
      // GetAdjustedArea's separate X and Y scales stay in step. With a ratio of 0.5 and a height
      // of 191, each box becomes 95 pixels wide.
      pictureBoxLeft.Width = (int)(pictureBoxLeft.Height * ImageRatio);
      pictureBoxRight.Width = (int)(pictureBoxLeft.Height * ImageRatio);
      // No handler is attached yet, so the ValueChanged raised here reaches no one.
      Value = Fingers.LeftIndex;
    }

    public event EventHandler ValueChanged;

    public Fingers Value
    {
      get => _Value;
      // A Left finger is highlighted in the right box, which shows the unmirrored images, and the
      // left box gets the plain mirrored hand; a Right finger does the reverse. A value that is
      // not one of the ten single-finger keys makes the lookup throw KeyNotFoundException.
      // ValueChanged is raised on every assignment, even when the value does not change.
      set
      {
        if (value.HasFlag(Fingers.Left))
        {
          pictureBoxLeft.Image = LeftHand;
          pictureBoxRight.Image = FingerImages[value];
        }
        else
        {
          pictureBoxRight.Image = RightHand;
          pictureBoxLeft.Image = FingerImages[value];
        }

        labelControlFingerName.Text = Local.GetName(value);
        _Value = value;
        ValueChanged?.Invoke(this, EventArgs.Empty);
      }
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      labelControlFingerName.Padding = labelControlFingerName.Padding.SetTop(Height / 5);
      pictureBoxLeft.Width = (int)(pictureBoxLeft.Height * ImageRatio);
      pictureBoxRight.Width = (int)(pictureBoxLeft.Height * ImageRatio);
    }

    /// <summary>
    /// Maps a rectangle from image pixels to box pixels. If the image is 1300 wide and the box 130,
    /// scaleX is 0.1, so LeftIndex (340,155,215,620) becomes X 34 and width 21 after truncation.
    /// Every box always has an image, because the constructor and Value both set one.
    /// </summary>
    private Rectangle GetAdjustedArea(PictureBox pictureBox, Rectangle area)
    {
      double scaleX = (double)pictureBox.Width / pictureBox.Image.Width;
      double scaleY = (double)pictureBox.Height / pictureBox.Image.Height;
      return new Rectangle((int)(area.X * scaleX), (int)(area.Y * scaleY), (int)(area.Width * scaleX), (int)(area.Height * scaleY));
    }

    private void PictureBoxLeft_MouseClick(object sender, MouseEventArgs e)
    {
      // The left box shows the mirrored images, so only Right fingers are tested. Where rectangles
      // overlap, such as the thumb and index areas, Value is set for each hit and the last match
      // found wins.
      foreach (var finger in FingerAreas.Keys.Where(o => o.HasFlag(Fingers.Right)))
      {
        if (GetAdjustedArea(pictureBoxLeft, FingerAreas[finger]).Contains(e.X, e.Y))
          Value = finger;
      }
    }

    private void PictureBoxLeft_MouseMove(object sender, MouseEventArgs e)
    {
      // The hand cursor shows when the pointer is over any finger area; otherwise the default
      // cursor is put back.
      var cursor = Cursors.Default;
      foreach (var finger in FingerAreas.Keys.Where(o => o.HasFlag(Fingers.Right)))
      {
        if (GetAdjustedArea(pictureBoxLeft, FingerAreas[finger]).Contains(e.X, e.Y))
          cursor = Cursors.Hand;
      }
      pictureBoxLeft.Cursor = cursor;
    }

    private void PictureBoxRight_MouseClick(object sender, MouseEventArgs e)
    {
      foreach (var finger in FingerAreas.Keys.Where(o => o.HasFlag(Fingers.Left)))
      {
        if (GetAdjustedArea(pictureBoxRight, FingerAreas[finger]).Contains(e.X, e.Y))
          Value = finger;
      }
    }

    private void PictureBoxRight_MouseMove(object sender, MouseEventArgs e)
    {
      var cursor = Cursors.Default;
      foreach (var finger in FingerAreas.Keys.Where(o => o.HasFlag(Fingers.Left)))
      {
        if (GetAdjustedArea(pictureBoxRight, FingerAreas[finger]).Contains(e.X, e.Y))
          cursor = Cursors.Hand;
      }
      pictureBoxRight.Cursor = cursor;
    }

    #region Static Implementations

    private Fingers _Value;

    static FingerSelector()
    {
      // The resource is cloned before flipping, so the shared original bitmap is left unchanged.
      Bitmap MirrorImage(Bitmap original)
      {
        var result = (Bitmap)original.Clone();
        result.RotateFlip(RotateFlipType.RotateNoneFlipX);
        return result;
      }

      Rectangle MirrorRectangle(Rectangle original)
      {
        // Mirrors across the vertical centre line of the hand image: with image width W, LeftIndex
        // at X 340 and width 215 gets X = W − 340 − 215. It reads RightHand, so it must run only
        // after RightHand is assigned.
        return new Rectangle(RightHand.Width - original.X - original.Width, original.Y, original.Width, original.Height);
      }

      RightHand = BitmapMisc.Hand;
      LeftHand = MirrorImage(BitmapMisc.Hand);

      FingerImages = new Dictionary<Fingers, Bitmap>()
      {
        [Fingers.RightIndex] = MirrorImage(BitmapMisc.FingerIndex),
        [Fingers.RightMiddle] = MirrorImage(BitmapMisc.FingerMiddle),
        [Fingers.RightPinky] = MirrorImage(BitmapMisc.FingerPinky),
        [Fingers.RightRing] = MirrorImage(BitmapMisc.FingerRing),
        [Fingers.RightThumb] = MirrorImage(BitmapMisc.FingerThumb),
        [Fingers.LeftIndex] = BitmapMisc.FingerIndex,
        [Fingers.LeftMiddle] = BitmapMisc.FingerMiddle,
        [Fingers.LeftPinky] = BitmapMisc.FingerPinky,
        [Fingers.LeftRing] = BitmapMisc.FingerRing,
        [Fingers.LeftThumb] = BitmapMisc.FingerThumb,
      };

      FingerAreas = new Dictionary<Fingers, Rectangle>()
      {
        [Fingers.LeftThumb] = new Rectangle(0, 735, 375, 705),
        [Fingers.LeftIndex] = new Rectangle(340, 155, 215, 620),
        [Fingers.LeftMiddle] = new Rectangle(570, 0, 210, 750),
        [Fingers.LeftRing] = new Rectangle(800, 80, 210, 670),
        [Fingers.LeftPinky] = new Rectangle(1025, 250, 215, 530)
      };
      FingerAreas[Fingers.RightThumb] = MirrorRectangle(FingerAreas[Fingers.LeftThumb]);
      FingerAreas[Fingers.RightIndex] = MirrorRectangle(FingerAreas[Fingers.LeftIndex]);
      FingerAreas[Fingers.RightMiddle] = MirrorRectangle(FingerAreas[Fingers.LeftMiddle]);
      FingerAreas[Fingers.RightRing] = MirrorRectangle(FingerAreas[Fingers.LeftRing]);
      FingerAreas[Fingers.RightPinky] = MirrorRectangle(FingerAreas[Fingers.LeftPinky]);

      var images = FingerImages.Values.Concat(new[] { RightHand, LeftHand });
      // Single throws if any two images differ in width or height, and the type then fails to
      // initialise, because one ratio and one set of rectangles serve every image.
      int w = images.Select(o => o.Width).Distinct().Single();
      int h = images.Select(o => o.Height).Distinct().Single();
      ImageRatio = (double)w / h;
    }

    private static readonly double ImageRatio;
    private static readonly Dictionary<Fingers, Rectangle> FingerAreas;
    private static readonly Dictionary<Fingers, Bitmap> FingerImages;
    private static readonly Bitmap LeftHand;
    private static readonly Bitmap RightHand;

    #endregion
  }
}
