/*
 * Looks up fixed strings by integer id, such as the data file names and the font name that
 * EditDialog passes to its Font.
 */
using System.Collections.Generic;

internal static class Resources
{
    private static readonly Dictionary<int, string> strings = new Dictionary<int, string>
    {
        { 81404887, "Comp" },
        { 81407788, "$this.Icon" },
        { 81407876, "entries.dat" },
        { 81407982, "header.dat" },
        { 81407998, "entry.dat" },
        { 81410356, "Id" },
        { 81410828, "TextButtonBox" },
        { 81410835, "en-US" },
        { 81410855, " " },
        { 81410863, "." },
        { 81410871, "0" },
        { 81410879, "C" },
        { 81410894, "Segoe UI" },
        { 81410905, "InputBox" },
        { 81410922, "BrowseButton.Image" },
        { 81410940, "BrowseButton" },
        { 81423494, "caltefen" },
        { 81423584, "MainForm" },
        { 81434664, "Report" },
        { 81434687, "Header" },
        { 81434755, "Path" },
        { 81434775, "Required" },
        { 81434814, "DefaultValue" },
        { 81434826, "Name" },
        { 81434840, "Description" },
        { 81434856, "Category" },
        { 81434867, "Id" },
        { 81436495, "Value" },
        { 81436503, "{0} = '{1}'" },
    };

    public static string GetString(int id)
    {
        // An id not in the table throws KeyNotFoundException; the same text under two ids, like
        // Id, is allowed because only the keys must be unique.
        return strings[id];
    }
}
