/*
 * Supplies a blue palette for tool strip and menu rendering by overriding ProfessionalColorTable
 * colours with fixed values. Hovered buttons use one mid-blue for the gradient begin, middle and
 * end and for the border, so the hover fill is flat. Pressed buttons use a lighter blue, and
 * dropdown backgrounds and pressed menu items use SteelBlue.
 */
using System.Drawing;
using System.Windows.Forms;

sealed class BlueColorTable : ProfessionalColorTable
{
    public override Color ButtonSelectedGradientBegin
    {
        get
        {
            return Color.FromArgb(109,158,199);
        }
    }
    public override Color ButtonSelectedGradientMiddle
    {
        get
        {
            return Color.FromArgb(109,158,199);
        }
    }
    public override Color ButtonSelectedGradientEnd
    {
        get
        {
            return Color.FromArgb(109,158,199);
        }
    }
    public override Color ButtonSelectedBorder
    {
        get
        {
            return Color.FromArgb(109,158,199);
        }
    }
    public override Color ButtonPressedGradientBegin
    {
        get
        {
            return Color.FromArgb(158,191,218);
        }
    }
    public override Color ButtonPressedGradientEnd
    {
        get
        {
            return Color.FromArgb(158,191,218);
        }
    }
    public override Color ToolStripDropDownBackground
    {
        get
        {
            return Color.SteelBlue;
        }
    }
    /// <summary>
    /// Menu hover and menu border both return ButtonSelectedBorder, so changing that colour changes
    /// these two as well.
    /// </summary>
    public override Color MenuItemSelected
    {
        get
        {
            return ButtonSelectedBorder;
        }
    }
    public override Color MenuItemBorder
    {
        get
        {
            return ButtonSelectedBorder;
        }
    }
    public override Color MenuItemPressedGradientBegin
    {
        get
        {
            return Color.SteelBlue;
        }
    }
    public override Color MenuItemPressedGradientMiddle
    {
        get
        {
            return Color.SteelBlue;
        }
    }
    public override Color MenuItemPressedGradientEnd
    {
        get
        {
            return Color.SteelBlue;
        }
    }
    /// <summary>
    /// Both separator shades are the same near-white, so separators draw in a single colour.
    /// </summary>
    public override Color SeparatorDark
    {
        get
        {
            return Color.FromArgb(248, 248, 248);
        }
    }
    public override Color SeparatorLight
    {
        get
        {
            return Color.FromArgb(248, 248, 248);
        }
    }
}
