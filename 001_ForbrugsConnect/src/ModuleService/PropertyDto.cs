namespace ForbrugsConnect.ModuleService
{
    /// <summary>
    /// One property of a program in the module service, as GetAllPropertiesByCode returns it.
    /// </summary>
    public class PropertyDto
    {
        public int TypeID { get; set; }
        public string Value { get; set; }
        public string PropertyName { get; set; }
    }
}
