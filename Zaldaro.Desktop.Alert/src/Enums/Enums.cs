namespace Zaldaro.Desktop.Alert.Enums
{
    public enum NotificationType
    {
        PendingOrder = 1,
        PendingReservation = 2,
        ConnectionError = 3
    }

    /// <summary>
    /// Where the standard printer's template comes from: the local file (or the embedded one) or
    /// the service.
    /// </summary>
    public enum PrintTemplateSource
    {
        LocalFile = 1,
        Server = 2
    }

    /// <summary>
    /// The POS an accepted order is passed to; none when the setting is empty.
    /// </summary>
    public enum PosIntegrationType
    {
        SambaPos = 1,
        JaldeTor = 2
    }
}
