// STAND-IN: the ordering service's admin API (https://api.ordering-service.example/admin_v1/), which
// cannot be had here. A small HttpListener server on 127.0.0.1 answering every resource AdminClient
// calls, its state in memory and seeded from AdminApiData.json. Not the real service.
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Api.Admin.DTO.Customer;
using Zaldaro.Api.Admin.DTO.Loyalty;
using Zaldaro.Api.Admin.DTO.Menu;

namespace Zaldaro.Stubs.AdminApi
{
    public class AdminApiUser
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// The seed file's shape, and the service's state while it runs.
    /// </summary>
    public class AdminApiData
    {
        public AdminApiUser User { get; set; }
        public CompanyDTO Company { get; set; }
        public RestaurantDTO Restaurant { get; set; }
        public LicenseStatusDTO License { get; set; }
        public AdminApiSettingsDTO Settings { get; set; }
        public List<OrderDTO> Orders { get; set; }
        public List<ReservationDTO> Reservations { get; set; }
        public List<PaymentMethodDTO> PaymentMethods { get; set; }
        public MenuDTO Menu { get; set; }
        public List<RestaurantTableDTO> Tables { get; set; } = new List<RestaurantTableDTO>();
        public List<CustomerDTO> LoyaltyCustomers { get; set; }
        public Dictionary<int, OrderState> OrderStates { get; set; } = new Dictionary<int, OrderState>();
        public Dictionary<int, string> RejectReasons { get; set; } = new Dictionary<int, string>();
    }

    public class AdminApiServer : IDisposable
    {
        public const string DefaultPrefix = "http://127.0.0.1:5080/admin_v1/";
        public AdminApiData Data { get; private set; }
        /// <summary>What each call received: the resource, then its URL parameters.</summary>
        public List<string> Received { get; } = new List<string>();

        readonly HttpListener _listener = new HttpListener();
        readonly HashSet<string> _sessions = new HashSet<string>();

        public AdminApiServer(string dataFile, string prefix = DefaultPrefix)
        {
            Data = JsonConvert.DeserializeObject<AdminApiData>(File.ReadAllText(dataFile));
            _listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>A new order arriving at the service.</summary>
        public void AddOrder(OrderDTO order)
        {
            lock (Data) { Data.Orders.Add(order); }
        }

        void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
                _listener.BeginGetContext(OnContext, null);
            }
            catch (Exception) { return; }

            object result;
            try
            {
                string resource = context.Request.Url.AbsolutePath.Substring(context.Request.Url.AbsolutePath.IndexOf("admin_v1/") + 9);
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                lock (Data)
                {
                    Received.Add(resource + context.Request.Url.Query);
                    result = Handle(resource, context.Request.QueryString, body);
                }
            }
            catch (Exception ex)
            {
                result = new BaseResponse((int)ErrorCode.Generic, ex.Message);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(result == null ? "" : JsonConvert.SerializeObject(result));
            context.Response.StatusCode = result == null ? 404 : 200;
            context.Response.ContentType = "application/json; charset=utf-8";
            // No kept-alive connections: a client never finds a stand-in that was restarted on the
            // same port behind a pooled one.
            context.Response.KeepAlive = false;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        object Handle(string resource, NameValueCollection q, string body)
        {
            if (resource == "Account/Login")
            {
                if (q["email"] != Data.User.Email || q["password"] != Data.User.Password)
                {
                    return new LoginResponse((ushort)ErrorCode.InvalidCredentials, "Invalid e-mail or password.");
                }
                string token = Guid.NewGuid().ToString("N");
                _sessions.Add(token);
                return new LoginResponse { SessionToken = token, Company = Data.Company, Restaurant = Data.Restaurant, License = Data.License, Settings = Data.Settings };
            }
            if (!_sessions.Contains(q["sessionToken"] ?? ""))
            {
                return new BaseResponse((int)ErrorCode.InvalidSession, "Invalid session.");
            }

            switch (resource)
            {
                case "Notification/Pending":
                    return Ok(new PendingNotificationDTO
                    {
                        OrderCount = Data.Orders.Count(o => o.Status == OrderStatus.Pending),
                        ReservationCount = Data.Reservations.Count(r => r.Status == (byte)ReservationStatus.Pending)
                    });
                case "Order/Pending":
                    return new OrderListResponse { Orders = Data.Orders.Where(o => o.Status == OrderStatus.Pending).OrderBy(o => o.ID).ToList() };
                case "Order/Processed":
                    return new OrderListResponse
                    {
                        Orders = Data.Orders.Where(o => o.Status == OrderStatus.Accepted || o.Status == OrderStatus.Rejected)
                            .Where(o => q["orderState"] == null || (int)State(o) == Int("orderState", q))
                            .OrderByDescending(o => o.ID).Take(Int("count", q)).ToList()
                    };
                case "Order/Accept":
                    return Decide(Order(q["orderID"]), OrderStatus.Accepted, o => o.Eta = q["eta"] == null ? (int?)null : Int("eta", q));
                case "Order/Reject":
                    return Decide(Order(q["orderID"]), OrderStatus.Rejected, o => Data.RejectReasons[o.ID] = q["reason"]);
                case "Order/UpdateState":
                    {
                        OrderDTO order = Order(q["orderID"]);
                        if (order == null) { return NotFound(); }
                        Data.OrderStates[order.ID] = (OrderState)Enum.Parse(typeof(OrderState), q["orderState"]);
                        return new BaseResponse();
                    }
                case "Reservation/Pending":
                    return new ReservationListResponse { Reservations = Data.Reservations.Where(r => r.Status == (byte)ReservationStatus.Pending).OrderBy(r => r.ID).ToList() };
                case "Reservation/Processed":
                    return new ReservationListResponse { Reservations = Data.Reservations.Where(r => r.Status != (byte)ReservationStatus.Pending).OrderByDescending(r => r.ID).Take(Int("count", q)).ToList() };
                case "Reservation/Accept":
                case "Reservation/Reject":
                    {
                        ReservationDTO reservation = Data.Reservations.FirstOrDefault(r => r.ID.ToString() == q["reservationID"]);
                        if (reservation == null) { return NotFound(); }
                        if (reservation.Status != (byte)ReservationStatus.Pending) { return new BaseResponse((int)ErrorCode.Generic, "The reservation is not pending."); }
                        reservation.Status = (byte)(resource.EndsWith("Accept") ? ReservationStatus.Accepted : ReservationStatus.Rejected);
                        return new BaseResponse();
                    }
                case "Restaurant/ChangeStatus":
                    Data.Restaurant.IsOpen = bool.Parse(q["isOpen"]);
                    return new ChangeRestaurantStatusResponse { IsOpen = Data.Restaurant.IsOpen };
                case "Menu/Export":
                    return Ok(Data.Menu);
                case "Menu/Import":
                    ImportMenu(JsonConvert.DeserializeObject<MenuDTO>(body), (MenuImportDeleteType)Int("deleteType", q), q["skipFields"] ?? "");
                    return new BaseResponse();
                case "Table/Import":
                    Data.Tables = JsonConvert.DeserializeObject<List<RestaurantTableDTO>>(body);
                    return new BaseResponse();
                case "PaymentMethod/List":
                    return Ok(Data.PaymentMethods);
                case "Category/List":
                    return Ok(Data.Menu.Categories.Select(c => new CategoryDTO { ID = c.ID, Name = c.Name }).ToList());
                case "Product/List":
                    {
                        MenuCategoryDTO category = Data.Menu.Categories.FirstOrDefault(c => c.ID == Int("categoryID", q));
                        return Ok(Data.Menu.Products.Where(p => category != null && (p.CategoryID == category.ID || p.CategoryExternalID == category.ExternalID))
                            .Select(p => new ProductListDTO { ID = p.ID, Name = p.Name, Price = p.Price, IsVisible = p.IsVisible }).ToList());
                    }
                case "Product/UpdateStatus":
                    {
                        MenuProductDTO product = Data.Menu.Products.FirstOrDefault(p => p.ID == Int("ID", q));
                        if (product == null) { return NotFound(); }
                        product.IsVisible = bool.Parse(q["isVisible"]);
                        return new UpdateProductStatusResponse { IsVisible = product.IsVisible };
                    }
                case "Loyalty/GetCustomer":
                    {
                        CustomerDTO customer = Data.LoyaltyCustomers.FirstOrDefault(c => c.CustomerCode == q["customerCode"]);
                        if (customer == null) { return new BaseResponse((int)ErrorCode.Generic, "Customer not found."); }
                        return Ok(new LoyaltyCustomerResponse { Customer = customer });
                    }
                case "Loyalty/CompleteCheckout":
                    return CompleteCheckout(q, body);
                case "Report/OrdersByPaymentMethod":
                    return Ok(Data.Orders.Where(o => o.Status == OrderStatus.Accepted)
                        .GroupBy(o => new { PaymentMethod = o.PaymentMethod?.Name, o.OrderMethod })
                        .Select(g => new OrderListByPaymentMethodDTO { PaymentMethod = g.Key.PaymentMethod, OrderMethod = g.Key.OrderMethod, Count = g.Count(), Total = g.Sum(o => o.Total) })
                        .OrderBy(r => r.PaymentMethod).ThenBy(r => r.OrderMethod).ToList());
                case "Printing/Output":
                    {
                        OrderDTO order = Order(q["orderID"]);
                        if (order == null) { return NotFound(); }
                        return Ok(RenderOrder(order, q["isHtml"] == null || bool.Parse(q["isHtml"])));
                    }
                case "Printing/ReservationOutput":
                    {
                        ReservationDTO r = Data.Reservations.FirstOrDefault(x => x.ID.ToString() == q["reservationID"]);
                        if (r == null) { return NotFound(); }
                        return Ok($"<html><body><h2>{Html(Data.Restaurant.Name)}</h2><p>Reservation #{r.ID}</p><p>{r.ReservationDate:yyyy-MM-dd HH:mm}, {r.NumberOfPeople} people</p><p>{Html(r.Customer?.FullName)} {Html(r.Phone)}</p><p>{Html(r.Note)}</p></body></html>");
                    }
                case "Order/ListStatusCount":
                    return Ok(new OrderListStatusCountDTO
                    {
                        Active = Data.Orders.Count(o => InList(o, OrderListStatus.Active)),
                        Processing = Data.Orders.Count(o => InList(o, OrderListStatus.Processing))
                    });
                case "Order/List":
                    return Ok(Data.Orders.Where(o => InList(o, (OrderListStatus)Int("status", q))).OrderByDescending(o => o.ID)
                        .Skip((Int("pageIndex", q) - 1) * Int("pageSize", q)).Take(Int("pageSize", q)).Select(ToListRow).ToList());
                case "Order/Detail":
                    {
                        OrderDTO order = Order(q["ID"]);
                        return order == null ? (object)NotFound() : Ok(order);
                    }
            }
            return null;
        }

        static BaseResponse<T> Ok<T>(T data) => new BaseResponse<T> { Data = data };

        static BaseResponse NotFound() => new BaseResponse((int)ErrorCode.Generic, "Not found.");

        static int Int(string name, NameValueCollection q) => int.Parse(q[name]);

        OrderDTO Order(string id) => Data.Orders.FirstOrDefault(o => o.ID.ToString() == id);

        OrderState State(OrderDTO order) => Data.OrderStates.TryGetValue(order.ID, out OrderState state) ? state : OrderState.Created;

        BaseResponse Decide(OrderDTO order, OrderStatus status, Action<OrderDTO> apply)
        {
            if (order == null) { return NotFound(); }
            if (order.Status != OrderStatus.Pending) { return new BaseResponse((int)ErrorCode.Generic, "The order is not pending."); }
            order.Status = status;
            apply(order);
            return new BaseResponse();
        }

        /// <summary>
        /// Active: waiting for an answer; Scheduled: accepted for a later date; Processing:
        /// accepted and not yet delivered; Completed: delivered or rejected.
        /// </summary>
        bool InList(OrderDTO o, OrderListStatus status)
        {
            bool scheduled = o.Status == OrderStatus.Accepted && o.OrderDate > DateTime.Now;
            bool completed = o.Status == OrderStatus.Rejected || (o.Status == OrderStatus.Accepted && State(o) == OrderState.Delivered);
            switch (status)
            {
                case OrderListStatus.Active: return o.Status == OrderStatus.Pending;
                case OrderListStatus.Scheduled: return scheduled && !completed;
                case OrderListStatus.Processing: return o.Status == OrderStatus.Accepted && !scheduled && !completed;
                default: return completed;
            }
        }

        OrderListDTO ToListRow(OrderDTO o) => new OrderListDTO
        {
            ID = o.ID,
            StoreType = StoreType.Web,
            OrderMethod = o.OrderMethod,
            CustomerID = o.Customer?.ID,
            CustomerFullName = o.Customer?.FullName,
            CustomerEmail = o.Customer?.Email,
            CustomerMobile = o.Customer?.Mobile,
            CustomerAddress = o.CustomerAddress == null ? null : $"{o.CustomerAddress.Street1} {o.CustomerAddress.Street2} {o.CustomerAddress.PostalCode}".Trim(),
            PaymentMethodType = o.PaymentMethod?.PaymentMethodType,
            IsPaid = o.PaymentMethod != null && o.PaymentMethod.PaymentMethodType != PaymentMethodType.OnDelivery,
            RestaurantName = o.Restaurant?.Name,
            OrderDate = o.OrderDate,
            Total = o.Total,
            Status = (byte)o.Status,
            OrderState = (byte)State(o),
            CreationDate = o.CreationDate
        };

        object CompleteCheckout(NameValueCollection q, string body)
        {
            CustomerDTO customer = Data.LoyaltyCustomers.FirstOrDefault(c => c.CustomerCode == q["customerCode"]);
            if (customer == null) { return new BaseResponse((int)ErrorCode.Generic, "Customer not found."); }
            LoyaltyCreateOrderDTO order = string.IsNullOrEmpty(body) ? null : JsonConvert.DeserializeObject<LoyaltyCreateOrderDTO>(body);
            decimal used = 0;
            if (bool.Parse(q["usePoints"]) && !string.IsNullOrEmpty(q["points"]))
            {
                used = decimal.Parse(q["points"], System.Globalization.CultureInfo.InvariantCulture);
                if (used > customer.Points) { return new BaseResponse((int)ErrorCode.Generic, "Not enough points."); }
            }
            // One point earned for every whole ten of the order's total.
            decimal earned = Math.Floor((order?.Total ?? 0) / 10);
            customer.Points = customer.Points - used + earned;
            return Ok(new LoyaltyCompleteOrderResponse { UsedPoints = used, EarnedPoints = earned });
        }

        /// <summary>
        /// DeleteAll replaces the menu; DeleteNotIncluded keeps only what the import names;
        /// DoNotDelete keeps the rest. A kept item takes the imported values except the skipped
        /// fields. Every item gets a service ID the first time it arrives.
        /// </summary>
        void ImportMenu(MenuDTO menu, MenuImportDeleteType deleteType, string skipFields)
        {
            var skip = new HashSet<string>(skipFields.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            int nextID = 1 + new[] { Data.Menu.Categories.Select(c => c.ID), Data.Menu.Products.Select(p => p.ID), Data.Menu.Options.Select(o => o.ID), Data.Menu.ComboGroups.Select(g => g.ID) }
                .SelectMany(x => x).DefaultIfEmpty(0).Max();
            foreach (MenuCategoryDTO c in menu.Categories ?? new List<MenuCategoryDTO>())
            {
                MenuCategoryDTO old = Data.Menu.Categories.FirstOrDefault(x => x.ExternalID == c.ExternalID);
                c.ID = old?.ID ?? nextID++;
                if (old != null && skip.Contains("Name")) { c.Name = old.Name; }
                if (old != null && skip.Contains("Visibility")) { c.IsVisible = old.IsVisible; }
                if (old != null && skip.Contains("SortOrder")) { c.SortOrder = old.SortOrder; }
            }
            foreach (MenuProductDTO p in menu.Products ?? new List<MenuProductDTO>())
            {
                MenuProductDTO old = Data.Menu.Products.FirstOrDefault(x => x.ExternalID == p.ExternalID);
                p.ID = old?.ID ?? nextID++;
                p.CategoryID = menu.Categories?.FirstOrDefault(c => c.ExternalID == p.CategoryExternalID)?.ID ?? p.CategoryID;
                if (old != null && skip.Contains("Name")) { p.Name = old.Name; }
                if (old != null && skip.Contains("Description")) { p.ShortDescription = old.ShortDescription; }
                if (old != null && skip.Contains("Price")) { p.Price = old.Price; }
                if (old != null && skip.Contains("Visibility")) { p.IsVisible = old.IsVisible; }
                if (old != null && skip.Contains("SortOrder")) { p.SortOrder = old.SortOrder; }
            }
            foreach (MenuOptionDTO o in menu.Options ?? new List<MenuOptionDTO>())
            {
                o.ID = Data.Menu.Options.FirstOrDefault(x => x.ExternalID == o.ExternalID)?.ID ?? nextID++;
            }
            foreach (MenuComboGroupDTO g in menu.ComboGroups ?? new List<MenuComboGroupDTO>())
            {
                g.ID = Data.Menu.ComboGroups.FirstOrDefault(x => x.ExternalID == g.ExternalID)?.ID ?? nextID++;
            }
            Data.Menu.Categories = Merge(Data.Menu.Categories, menu.Categories, x => x.ExternalID, deleteType);
            Data.Menu.Products = Merge(Data.Menu.Products, menu.Products, x => x.ExternalID, deleteType);
            Data.Menu.Options = Merge(Data.Menu.Options, menu.Options, x => x.ExternalID, deleteType);
            Data.Menu.ComboGroups = Merge(Data.Menu.ComboGroups, menu.ComboGroups, x => x.ExternalID, deleteType);
        }

        static List<T> Merge<T>(List<T> old, List<T> imported, Func<T, string> key, MenuImportDeleteType deleteType)
        {
            imported = imported ?? new List<T>();
            if (deleteType != MenuImportDeleteType.DoNotDelete) { return imported; }
            var keys = new HashSet<string>(imported.Select(key));
            return old.Where(x => !keys.Contains(key(x))).Concat(imported).ToList();
        }

        string RenderOrder(OrderDTO o, bool html)
        {
            var lines = new List<string>
            {
                Data.Restaurant.Name,
                $"Order #{o.ID} ({o.OrderMethod})",
                $"{o.Customer?.FullName} {o.Phone}".Trim()
            };
            if (o.CustomerAddress != null) { lines.Add($"{o.CustomerAddress.Street1} {o.CustomerAddress.Street2} {o.CustomerAddress.PostalCode}".Trim()); }
            foreach (OrderItemDTO item in o.Items ?? new List<OrderItemDTO>())
            {
                lines.Add($"{item.Quantity} x {item.Name} {item.Total:0.00}");
                foreach (OptionDTO option in item.Options ?? new List<OptionDTO>())
                {
                    lines.Add($"  {option.Name}: {string.Join(", ", (option.Values ?? new List<OptionValueDTO>()).Select(v => v.Name))}");
                }
            }
            lines.Add($"Total {o.Total:0.00}");
            if (!string.IsNullOrEmpty(o.Note)) { lines.Add(o.Note); }
            if (html) { return "<html><body>" + string.Concat(lines.Select(l => "<p>" + Html(l) + "</p>")) + "</body></html>"; }
            // Otherwise the receipt printer's raw bytes, Base64: initialise, the lines, feed and cut.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes("\x1B@" + string.Join("\n", lines) + "\n\n\n\x1DVB\0"));
        }

        static string Html(string text) => WebUtility.HtmlEncode(text ?? "");
    }
}
