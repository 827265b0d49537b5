namespace KonvBririZaToolbox.Generel
{
    public enum InfoMessageType
    {
        ImtInformation,
        ImtSucces,
        ImtWarning,
        ImtError
    }
}
