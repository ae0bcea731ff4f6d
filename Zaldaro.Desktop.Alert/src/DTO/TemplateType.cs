namespace Zaldaro.Desktop.Alert.DTO
{
    /// <summary>
    /// The print template EditHtmlTemplateScreen edits.
    /// </summary>
    public enum TemplateType
    {
        Order = 1,
        Reservation = 2
    }
}
