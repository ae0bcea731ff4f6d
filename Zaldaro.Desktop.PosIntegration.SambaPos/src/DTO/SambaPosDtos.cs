/*
 * Property bags that Newtonsoft.Json fills from SambaPOS responses, with property names that
 * mirror the response keys. A response is read as SambaResponseDTO<T>, where T is one of the Get
 * wrappers here. Each wrapper has a single property named after the key under data. Menu data
 * nests from SambaPosGetMenuDTO through categories and their menu items down to each item's
 * product, portions and order tag groups. Tickets and entities arrive the same way and carry their
 * states, tags and custom fields as name/value lists. No list has an initializer, so each list
 * stays null when the response leaves it out.
 */
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;

namespace Zaldaro.Desktop.PosIntegration.SambaPos.DTO
{
    /// <summary>
    /// One ticket state: stateName names the state group and state holds its current value, and a
    /// ticket carries several of these in states.
    /// </summary>
    public class SambaPosTicketStateDTO
    {
        public string stateName { get; set; }

        public string state { get; set; }
    }
    public class SambaPosTicketTagDTO
    {
        public string tagName { get; set; }
        public string tag { get; set; }
    }
    /// <summary>
    /// A menu category whose menuId ties it to its menu; the items are nested in menuItems, and
    /// each item repeats categoryId.
    /// </summary>
    public class SambaPosCategoryDTO
    {
        public int id { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public string foreground { get; set; }
        public string image { get; set; }
        public string header { get; set; }
        public int menuId { get; set; }
        public bool isFastMenu { get; set; }
        public List<SambaPosMenuItemDTO> menuItems { get; set; }
    }

    public class SambaPosCustomData
    {
        public string name { get; set; }
        public string value { get; set; }
    }
    /// <summary>
    /// One entity whose id is a string and whose extra fields arrive as name/value pairs in
    /// customData.
    /// </summary>
    public class SambaPosGetEntityDTO
    {
        public string id { get; set; }
        public string name { get; set; }
        public List<SambaPosCustomData> customData { get; set; }
    }
    /// <summary>
    /// Wrapper for the getEntities key, which holds a list of entities rather than a single one.
    /// </summary>
    public class SambaPosGetEntitiesDTO
    {
        public List<SambaPosGetEntityDTO> getEntities { get; set; }
    }

    /// <summary>
    /// Wrapper whose getTicket property receives the single ticket found under the response's data.
    /// </summary>
    public class SambaPosGetTicketDTO
    {
        public SambaPosTicketDTO getTicket { get; set; }
    }
    public class SambaPosGetMenuDTO
    {
        public SambaPosMenuDTO getMenu { get; set; }
    }
    /// <summary>
    /// A ticket with its amounts, tags and states; the amounts are decimal, so money values keep
    /// exact fractional cents.
    /// </summary>
    public class SambaPosTicketDTO
    {
        public int id { get; set; }
        public string uid { get; set; }
        public string type { get; set; }
        public string number { get; set; }
        public string note { get; set; }
        /// <summary>
        /// toplam sipariş tutarı
        /// </summary>
        public decimal totalAmount { get; set; }
        /// <summary>
        /// ödeme yapılmayan kalan tutar
        /// </summary>
        public decimal remainingAmount { get; set; }
        public List<SambaPosTicketTagDTO> tags { get; set; }
        public List<SambaPosTicketStateDTO> states { get; set; }
    }

    public class SambaPosGetTagGroupsDTO
    {
        public List<SambaPosOrderTagGroupDTO> getOrderTagGroups { get; set; }
    }

    /// <summary>
    /// The menu itself is only its category list, so reaching any item means walking categories and
    /// then their menuItems.
    /// </summary>
    public class SambaPosMenuDTO
    {
        public List<SambaPosCategoryDTO> categories { get; set; }
    }
    /// <summary>
    /// A menu entry that carries both productId and an embedded product, so code can match it by id
    /// or read the nested object.
    /// </summary>
    public class SambaPosMenuItemDTO
    {
        public int id { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public string foreground { get; set; }
        public string image { get; set; }
        public string header { get; set; }
        public string caption { get; set; }
        public int categoryId { get; set; }
        public int productId { get; set; }
        public string portion { get; set; }
        public int quantity { get; set; }
        public string defaultOrderTags { get; set; }
        /// <summary>
        /// groupTags is a string array, while defaultOrderTags is a single string.
        /// </summary>
        public string[] groupTags { get; set; }
        public bool autoSelect { get; set; }
        public string automationCommand { get; set; }
        public SambaPosProductDTO product { get; set; }
        public List<SambaPosMenuItemTagValueDTO> tags { get; set; }
    }

    public class SambaPosMenuItemTagValueDTO
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// A product with a base price; each portion may carry its own price and tag groups, alongside
    /// the product-level tagGroups.
    /// </summary>
    public class SambaPosProductDTO
    {
        public int id { get; set; }
        public string name { get; set; }
        public string barcode { get; set; }
        public string groupCode { get; set; }
        public decimal price { get; set; }
        public List<SambaPosProductTags> tags { get; set; }
        public List<SambaPosProductPortionDTO> portions { get; set; }
        public List<SambaPosOrderTagGroupDTO> tagGroups { get; set; }
    }
    public class SambaPosProductPortionDTO
    {
        public int id { get; set; }
        public string name { get; set; }
        public string productId { get; set; }
        public decimal price { get; set; }
        public List<SambaPosOrderTagGroupDTO> tagGroups { get; set; }
    }

    public class SambaPosProductTags
    {
        public string name { get; set; }
        public string value { get; set; }
    }


}
