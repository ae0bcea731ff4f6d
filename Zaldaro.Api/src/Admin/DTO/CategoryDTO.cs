namespace Zaldaro.Api.Admin.DTO
{
    /// <summary>
    /// A row of Category/List.
    /// </summary>
    public class CategoryDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A row of Product/List, with the visibility Product/UpdateStatus changes.
    /// </summary>
    public class ProductListDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public bool IsVisible { get; set; }
    }
}
