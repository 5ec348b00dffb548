using System.Drawing;

/// <summary>
/// An entry of ImageComboBox: a text with the index of its image in the box's ImageList (-1 for
/// none). Font and ForeColor stay empty until the box first draws the entry.
/// </summary>
public class ImageComboItem
{
    public string Text;
    public int ImageIndex;
    public Font Font;
    public Color ForeColor = Color.Empty;

    public ImageComboItem(string text, int imageIndex)
    {
        Text = text;
        ImageIndex = imageIndex;
    }

    // The combo box shows and matches entries by this text.
    public override string ToString()
    {
        return Text;
    }
}
