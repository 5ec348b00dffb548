using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// A drop-down that draws an icon from ImageList beside each ImageComboItem. Entries of any other
/// type, and every entry while no ImageList is set, are drawn as plain text.
/// </summary>
public class ImageComboBox : ComboBox
{
    private ImageList mImageList;
    public ImageComboBox()
    {
        // OwnerDrawFixed gives every entry the same height and sends all painting through
        // OnDrawItem.
        this.DrawMode = DrawMode.OwnerDrawFixed;
    }
    public ImageList ImageList
    {
        get { return mImageList; }
        set { mImageList = value; }
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        base.OnDrawItem(e);
        e.DrawBackground();
        e.DrawFocusRectangle();

        // Index is -1 when the closed box has no selection. Then only the background and focus
        // rectangle are drawn.
        if (e.Index >= 0)
        {
            if (this.Items[e.Index] is ImageComboItem && mImageList != null)
            {
                ImageComboItem item = (ImageComboItem)this.Items[e.Index];
                // A missing font or colour is taken from the event and stored on the item, so
                // later draws reuse it.
                if (item.Font == null) item.Font = e.Font;
                if (item.ForeColor == System.Drawing.Color.Empty) item.ForeColor = e.ForeColor;

                if (item.ImageIndex != -1)
                    mImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
                // Text is shifted by the image width even without an icon, so all texts line up
                // in one column.
                TextRenderer.DrawText(e.Graphics, item.Text, item.Font, new Point(e.Bounds.Left + mImageList.ImageSize.Width, e.Bounds.Top), item.ForeColor);
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, this.Items[e.Index].ToString(), e.Font, new Point(e.Bounds.Left, e.Bounds.Top), e.ForeColor);
            }
        }
    }
}
