/*
 * Connects a point-of-sale database with web orders. It reads the menu out as DTO lists, finds and
 * creates customers and their addresses, and writes incoming orders with their lines, meal-deal
 * parts and extras. The constructor builds one data context from the connection string, and every
 * method uses that same context. CreateCustomer and CreateCustomerAddress return the keys the
 * database generates. CreateOrder takes a customer ID, which may be null. Writes are saved step by
 * step rather than in one batch, so the keys generated for earlier rows can be used by later ones.
 */
using System;
using System.Linq;
using Zaldaro.Desktop.PosIntegration.JaldeTor.Data;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.PosIntegration.JaldeTor.DTO;
using Zaldaro.Desktop.PosIntegration.JaldeTor.Enums;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor
{
    /// <summary>
    /// Each public method works directly on the shared context. TestConnection is the only one that
    /// catches exceptions, so database and parsing errors from the others reach the caller.
    /// </summary>
    public class JaldeTorService
    {
        /// <summary>
        /// Shared by every method for the life of the service, so rows added in one call sit in the
        /// same context that later calls save.
        /// </summary>
        private JaldeTorModel _jaldeTorEntities;

        /// <summary>
        /// Only builds the context from the given connection string; TestConnection reports whether
        /// the database can actually be queried.
        /// </summary>
        public JaldeTorService(string databaseConnectionString)
        {
            _jaldeTorEntities = new JaldeTorModel(databaseConnectionString);
        }

        /// <summary>
        /// Success returns a plain ResultDTO with no error code set. Both failure paths return
        /// ErrorCode 1, one with a fixed message and one with the exception's message.
        /// </summary>
        public ResultDTO TestConnection()
        {
            try
            {
                // An empty CompanySetUp table counts as a failed connection, as well as any
                // exception while querying.
                return _jaldeTorEntities.CompanySetUp.Any() ? new ResultDTO() : new ResultDTO<bool>(){ ErrorCode = 1, Message = "Company not found!" };
            }
            catch (Exception e)
            {
                // The exception goes no further; only its message reaches the caller.
                return new ResultDTO<bool>() { ErrorCode = 1, Message = e.Message };
            }
        }

        /// <summary>
        /// Builds the menu as thirteen lists, each read by its own query and turned into a list
        /// before the next one starts. Nothing is joined here, so callers link rows through their
        /// IDs, such as CategoryID, ProductID, SizeID, CatID and MealID. Query failures are not
        /// caught and reach the caller.
        /// </summary>
        public ResultDTO<JaldeTorMenuDTO> GetMenu()
        {
            // Soft-deleted rows are left out of most tables, but customization masters, prices,
            // customization prices and meal deals are read in full, inactive deals included.
            var categories = _jaldeTorEntities.Category.Where(c => c.IsDeleted == false).Select(c => new JaldeTorCategoryDTO() { CategoryID = c.CategoryID, CategoryName = c.CategoryName, CategoryPosition = c.CategoryPosition ?? 0, ShowInCategoryMenu = c.ShowInCategoryMenu ?? false }).ToList();
            // Products are filtered only on their own flag, so a live product under a deleted
            // category is still returned. After the filter its IsDeleted can only be false; the ??
            // only turns the nullable column into a bool.
            var products = _jaldeTorEntities.Product.Where(p => p.IsDeleted == false).Select(p => new JaldeTorProductDTO() { ProductID = p.ProductID, CategoryID = p.CategoryID, ProductName = p.ProductName, IsDeleted = p.IsDeleted ?? false, HasOptions = p.HasOptions ?? false, ProductDesc = p.ProductDesc, ProductPosition = p.ProductPosition }).ToList();

            // Here and in the lists below, nullable columns become 0 or false, so a missing
            // ProductID or CustomCategoryID shows up as 0 rather than null.
            var productCustomizationMasters = _jaldeTorEntities.ProductCustomizationMaster.Select(p => new JaldeTorProductCustomizationMasterDTO
            {
                CustomID = p.CustomID,
                ProductID = p.ProductID ?? 0,
                CustomType = (JaldeTorCategoryType)p.CustomType,
                CustomCategoryID = p.CustomCategoryID ?? 0,
                DefaultFreeCount = p.DefaultFreeCount ?? 0,
                IsDefault = p.IsDefault ?? false,
                IsDefaultDisplay = p.IsDefaultDisplay
            }).ToList();

            // CreateOrder stores an item's ProductSizeExternalID as ProductOptionID, so that field
            // must carry one of these ProductOptionID values.
            var productOptions = _jaldeTorEntities.ProductOption.Where(p => p.IsDeleted == false).Select(p => new JaldeTorProductOptionDTO
            {
                ProductOptionID = p.ProductOptionID,
                ProductID = p.ProductID,
                SizeID = p.SizeID ?? 0,
                Position = p.Position ?? 0
            }).ToList();

            var productSizes = _jaldeTorEntities.ProductSize.Where(p => p.IsDeleted == false).Select(p => new JaldeTorProductSizeDTO() { SizeID = p.SizeID, SizeDescription = p.SizeDescription }).ToList();
            // Toppings, dressings and instructions share one shape and are grouped by CatID. Their
            // IDs come back in CreateOrder after the T-, D- and I- prefixes.
            var toppings = _jaldeTorEntities.Toppings.Where(x => x.IsDeleted == false).Select(x => new JaldeTorToppingsDTO
            {
                ToppingID = x.ToppingID,
                Description = x.Description,
                Position = x.Position ?? 0,
                DefaultPrice = x.DefaultPrice ?? 0,
                CatID = x.CatID ?? 0
            }).ToList();

            var dressingDetails = _jaldeTorEntities.DressingDetails.Where(x => x.IsDeleted == false).Select(x => new JaldeTorDressingDetailsDTO
            {
                DressingID = x.DressingID,
                Description = x.Description,
                Position = x.Position ?? 0,
                DefaultPrice = x.DefaultPrice ?? 0,
                CatID = x.CatID ?? 0
            }).ToList();

            var specialInstructions = _jaldeTorEntities.SpecialInstruction.Where(x => x.IsDeleted == false).Select(x => new JaldeTorSpecialInstructionDTO
            {
                InstructionID = x.InstructionID,
                Description = x.Description,
                Position = x.Position ?? 0,
                DefaultPrice = x.DefaultPrice ?? 0,
                CatID = x.CatID ?? 0
            }).ToList();

            // CatType, CustomType and CustomizationTypeID are all cast to JaldeTorCategoryType, so
            // they can be matched by type. A number that is not defined in the enum passes through
            // the cast as an unnamed value.
            var customCategoryTbls = _jaldeTorEntities.CustomCategoryTbl.Where(x => x.IsDeleted == false).Select(x => new JaldeTorCustomCategoryTblDTO { CatID = x.CatID, CatType = (JaldeTorCategoryType)x.CatType, CatName = x.CatName }).ToList();

            // A null MainPrice becomes 0, so a missing price and a zero price look the same to the
            // caller.
            var prices = _jaldeTorEntities.Prices.Select(x => new JaldeTorPricesDTO
            {
                PriceFor = (JaldeTorPriceFor)x.PriceFor,
                SourceID = x.SourceID,
                MainPrice = x.MainPrice ?? 0
            }).ToList();

            // Each row ties a customization, its type and a size to a price; a null Price becomes
            // 0.
            var customizationPrices = _jaldeTorEntities.CustomizationPrice.Select(x => new JaldeTorCustomizationPriceDTO
            {
                CustomizationID = x.CustomizationID,
                CustomizationTypeID = (JaldeTorCategoryType)x.CustomizationTypeID,
                CustomPriceID = x.CustomPriceID,
                SizeID = x.SizeID,
                Price = x.Price ?? 0
            }).ToList();

            // A null IsActive counts as inactive. The flag is only passed through, so callers must
            // skip inactive deals themselves.
            var mealDealMasters = _jaldeTorEntities.MealDealMaster.Select(x => new JaldeTorMealDealMasterDTO
            {
                MealID = x.MealID,
                MealDealName = x.MealDealName,
                Description = x.Description,
                Amount = x.Amount ?? 0,
                IsActive = x.IsActive ?? false,
                Position = x.Position ?? 0
            }).ToList();

            // A null MealDealType becomes 1 before the enum cast, so a row with no type reads as
            // (JaldeTorMealDealType)1.
            var mealDealDetails = _jaldeTorEntities.MealDealDetail.Select(x => new JaldeTorMealDealDetailDTO
            {
                MealDealDetailID = x.MealDealDetailID,
                MealID = x.MealID,
                CategoryId = x.CategoryId,
                Quantity = x.Quantity,
                SizeID = x.SizeID,
                ProductID = x.ProductID,
                ProductQty = x.ProductQty,
                MealDealType = (JaldeTorMealDealType)(x.MealDealType ?? 1)
            }).ToList();

            // Only Data is set, so a successful result carries no error code.
            return new ResultDTO<JaldeTorMenuDTO>
            {
                Data = new JaldeTorMenuDTO()
                {
                    Categories = categories,
                    Products = products,
                    ProductCustomizationMasters = productCustomizationMasters,
                    ProductOptions = productOptions,
                    ProductSizes = productSizes,
                    Toppings = toppings,
                    DressingDetails = dressingDetails,
                    SpecialInstructions = specialInstructions,
                    CustomCategoryTbls = customCategoryTbls,
                    Prices = prices,
                    CustomizationPrices = customizationPrices,
                    MealDealMasters = mealDealMasters,
                    MealDealDetails = mealDealDetails
                }
            };
        }

        /// <summary>
        /// A customer whose IsDeleted is null does not pass the == false test and is never
        /// returned.
        /// </summary>
        public Customer GetCustomer(string email)
        {
            // When several live customers share the email, the one who joined last wins; null if
            // there is none.
            return _jaldeTorEntities.Customer.Where(c => c.EmailAddress == email && c.IsDeleted == false).OrderByDescending(c => c.DateJoined).FirstOrDefault();
        }

        /// <summary>
        /// Adds a new row without looking for an existing customer with the same email. Calling it
        /// for a known email adds a second row, and GetCustomer then picks that row because its
        /// DateJoined is the newest.
        /// </summary>
        public int CreateCustomer(CustomerDTO customer, DateTime orderCreationDate)
        {
            // DateJoined is the machine's local time at the call, while LastOrderDate is the order
            // time passed in, so the two can differ.
            var posCustomer = new Customer 
            { 
                C_FName = customer.FullName, 
                EmailAddress = customer.Email, 
                Telephone1 = customer.Mobile, 
                DateJoined = DateTime.Now, 
                LastOrderDate = orderCreationDate, 
                IsDeleted = false 
            };
            _jaldeTorEntities.Customer.Add(posCustomer);
            // Saves at once so the database-generated CustomerID can be returned.
            _jaldeTorEntities.SaveChanges();
            return posCustomer.CustomerID;
        }

        /// <summary>
        /// Adds a new Primary address on every call and does not check the customer ID here.
        /// Repeated calls leave several Primary addresses for one customer.
        /// </summary>
        public int CreateCustomerAddress(int posCustomerID, CustomerAddressDTO customerAddress)
        {
            var posCustomerAddress = new CustomerAddress
            {
                customerId = posCustomerID,
                addressType = "Primary",
                firstAddressLine = customerAddress.Street1,
                secondAddressLine = customerAddress.Street2,
                postCode = customerAddress.PostalCode,
                houseNo = "",
                updatedDate = DateTime.Now
            };
            _jaldeTorEntities.CustomerAddress.Add(posCustomerAddress);
            // Saved at once so the generated custAddrId can be returned.
            _jaldeTorEntities.SaveChanges();
            return posCustomerAddress.custAddrId;
        }

        /// <summary>
        /// Writes the order header first. It then walks the items in list order, writing each
        /// top-level line or deal part followed by that item's extras, and returns the new OrderID.
        /// The customer ID may be null.
        /// </summary>
        public ResultDTO<int> CreateOrder(int? posCustomerID, OrderDTO order)
        {
            // The next order number is the number on the highest OrderID plus one, or 1 on an
            // empty table. Two writers running at once can read the same value and issue the same
            // number.
            var posOrderNumber = _jaldeTorEntities.Orders.OrderByDescending(o => o.OrderID).Select(o => o.OrderNumber).FirstOrDefault() ?? 0;
            posOrderNumber++;

            // Takes the newest open work period that is not deleted; with none open the number
            // falls back to 0.
            var posWorkPeriodNumber = _jaldeTorEntities.WorkPeriod.OrderByDescending(w => w.WorkPeriodID).Where(w => w.IsOpened == true && w.IsDeleted == false).Select(w => w.WorkPeriodNumber).FirstOrDefault();
            
            // Card and TrueLayer payments get PayMode 1 and CustomerPaid 0. Any other type gets
            // PayMode 3 and CustomerPaid equal to Total, and so does a missing PaymentMethod,
            // because the ?. checks then compare null. Delivery gives OrderType 1 and every other
            // method gives 3. UsedPoints and Discount add into TotalSavedOfferPrice: 2 + 3 gives 5
            // and sets IsDiscount, while two zeros leave it false. The address joins Street1,
            // Street2 and PostalCode with spaces, so a null Street2 leaves two spaces.
            var posNewOrder = new Orders()
            {
                OrderType = order.OrderMethod == OrderMethod.Delivery ? (byte?)1 : (byte?)3,
                OrderDate = order.CreationDate,
                OrderAmount = order.SubTotal,
                OrderWantedOn = order.OrderDate ?? order.CreationDate,
                OrderTakenTime = order.CreationDate,
                OrderDeliveredTime = order.CreationDate,
                CustomerID = posCustomerID,
                OrderMode = 2,
                DeliveryCharges = order.DeliveryFee,
                OrderStatus = 1,
                OrderDeliveredBy = 0,
                OrderProcessedBy = 0,
                IsDelivered = false,
                PayMode = (byte)((order.PaymentMethod?.PaymentMethodType == PaymentMethodType.CreditCard || order.PaymentMethod?.PaymentMethodType == PaymentMethodType.TrueLayerPaymentDevice) ? 1 : 3),
                TotalSavedOfferPrice = (order.UsedPoints + order.Discount),
                IsDiscount = (order.UsedPoints + order.Discount) > 0,
                n_OrderTotal = order.SubTotal,
                WebOrderID = order.ID,
                OrderDeliveryAddress = order.CustomerAddress != null ? (order.CustomerAddress.Street1 + " " + order.CustomerAddress.Street2 + " " + order.CustomerAddress.PostalCode) : null,
                OrderInstruction = order.Note,
                Surcharge = order.ServiceCharge,
                IsSurchargeAdded = order.ServiceCharge > 0,
                OrderNumber = posOrderNumber,
                WorkPeriodNumber = posWorkPeriodNumber,
                ChangeAmount = 0,
                CustomerPaid = (order.PaymentMethod?.PaymentMethodType != PaymentMethodType.CreditCard && order.PaymentMethod?.PaymentMethodType != PaymentMethodType.TrueLayerPaymentDevice) ? order.Total : 0,
                VoucherAmt = 0,
                VoucherID = 0,
                VoucherCode = "none",
                FinalAmount = order.Total,
                IsDeleted = false
            };

            // This method opens no transaction. The header is committed by the save below, and
            // each later save commits on its own, so an exception in the loop leaves the order
            // with only some of its lines.
            _jaldeTorEntities.Orders.Add(posNewOrder);
            // Saved first so the generated OrderID exists before any item row refers to it.
            _jaldeTorEntities.SaveChanges();

            // Holds the OrderItemID of the latest top-level line. Deal parts and their extras
            // attach to this line, not to the one found through ParentID, so each child must
            // follow its parent deal and come before the next top-level item. If a child comes
            // before any top-level item, this stays null and any option on that child throws at
            // .Value.
            int? posNewOrderItemID = null;
            // After each increment this is the current part's number, and that part's extras reuse
            // it as OrderMealDealItemID.
            int dealItemPosition = 0;

            // The byte counter limits an order to 255 items; at 256 it wraps to 0 and the loop
            // never ends. OrderItemID is i+1, so top-level items are numbered by their place in
            // the web order, counting child items too, e.g. a deal at index 0 and its two parts at
            // 1 and 2 leave the next product with OrderItemID 4.
            for (byte i = 0; i < order.Items.Count; i++)
            {
                var orderItem = order.Items[i];
                // Stays null for a deal part. The option code reads it only when ParentID is null,
                // and in that case it has just been set.
                OrderItemDetails posOrderItem = null;

                // Items without a parent become order lines; items with a parent become parts of a
                // meal deal.
                if (orderItem.ParentID == null)
                {
                    int? posMealID = null;
                    int? posProductID = null;
                    // A "MEALDEAL_" prefix marks a meal deal and the rest must be its numeric ID;
                    // any other value must be a plain product number or Convert.ToInt32 throws
                    // FormatException. A null ProductExternalID throws here.
                    if (orderItem.ProductExternalID.StartsWith("MEALDEAL_"))
                        posMealID = Convert.ToInt32(orderItem.ProductExternalID.Replace("MEALDEAL_", ""));
                    else
                        posProductID = Convert.ToInt32(orderItem.ProductExternalID);

                    // A sized item is stored by its option rather than its product. With
                    // ProductExternalID "42" and ProductSizeExternalID "7", ProductID is null and
                    // ProductOptionID is 7; with no size, ProductID is 42. A deal line has MealID
                    // set and ProductID null in both cases.
                    posOrderItem = new OrderItemDetails()
                    {
                        OrderItemID = (byte)(i+1),
                        OrderID = posNewOrder.OrderID,
                        MealID = posMealID,
                        ProductID = String.IsNullOrEmpty(orderItem.ProductSizeExternalID) ? posProductID : null,
                        ProductOptionID = String.IsNullOrEmpty(orderItem.ProductSizeExternalID) ? null : (int?)Convert.ToInt32(orderItem.ProductSizeExternalID),
                        OtherInstruction = !String.IsNullOrEmpty(orderItem.Note) ? orderItem.Note : null,
                        OrderItemAmount = orderItem.Total,
                        OrderItemPrice = orderItem.Price,
                        Qty = orderItem.Quantity,
                        n_OrderItemTotal = orderItem.Total,
                        n_IsOfferApplied = false,
                        IsDeleted = false
                    };
                    _jaldeTorEntities.OrderItemDetails.Add(posOrderItem);
                    _jaldeTorEntities.SaveChanges();

                    // Kept so later deal parts and their extras can point back to this line.
                    posNewOrderItemID = posOrderItem.OrderItemID;
                }
                else
                {
                    // Assumes each child's ParentID matches exactly one item's ID in this order;
                    // Single throws if there are none or several.
                    var parentOrderItem = order.Items.Where(x => x.ID == orderItem.ParentID.Value).Single();
                    // ComboGroupExternalID must hold at least three underscore-separated parts,
                    // with the deal item ID second and the size ID third, e.g. "X_12_3" gives item
                    // 12 and size 3; fewer parts throw IndexOutOfRangeException.
                    string posMealDealItemID = orderItem.ComboGroupExternalID.Split('_')[1];
                    // Split runs again on the same string. The part before the first underscore is
                    // never read.
                    string posMealDealSizeID = orderItem.ComboGroupExternalID.Split('_')[2];

                    // Deal parts are numbered from 1 across the whole order, not per deal, so a
                    // second deal's first part continues from where the first deal stopped.
                    dealItemPosition++;

                    // MealDealID comes from the parent's ID with the prefix removed, and the
                    // part's own ProductExternalID must be a plain number. For example, parent
                    // "MEALDEAL_5" and child "42" give MealDealID 5 and ProductID 42.
                    var orderMealDealItem = new OrderMealDealItems()
                    {
                        OrderMealDealItemID = dealItemPosition,
                        OrderItemID = posNewOrderItemID,
                        OrderID = posNewOrder.OrderID,
                        MealDealID = Convert.ToInt32(parentOrderItem.ProductExternalID.Replace("MEALDEAL_", "")),
                        MealDealItemID = Convert.ToInt32(posMealDealItemID),
                        MealDealSizeID = Convert.ToInt32(posMealDealSizeID),
                        ProductID = Convert.ToInt32(orderItem.ProductExternalID),
                        ProductOptionID = String.IsNullOrEmpty(orderItem.ProductSizeExternalID) ? null : (int?)Convert.ToInt32(orderItem.ProductSizeExternalID),
                        OtherInstructionMealDeal = !String.IsNullOrEmpty(orderItem.Note) ? orderItem.Note : null,
                        IsDeleted = false
                    };
                    _jaldeTorEntities.OrderMealDealItems.Add(orderMealDealItem);
                    _jaldeTorEntities.SaveChanges();
                }

                // Extras are written for top-level items and deal parts alike, one row per option
                // value. Each row's ProductID is parsed from the item's ProductExternalID, so
                // options are accepted only on items with a numeric ID. On a meal-deal line, whose
                // ID carries the MEALDEAL_ prefix, Convert.ToInt32 throws FormatException.
                foreach (var option in orderItem.Options)
                {
                    foreach (var value in option.Values)
                    {
                        // The first two characters pick the table; "T-", "D-" and "I-" mean
                        // topping, dressing and instruction. Any other prefix is ignored, and an
                        // ID shorter than two characters throws.
                        switch (value.ExternalID.Substring(0, 2))
                        {
                            case "T-":
                                // The number after the prefix is the ID, so "T-15" gives topping
                                // 15, and each row gets a fresh GUID string as SrNo. On a deal
                                // part, OrderItemID is the latest top-level line and
                                // OrderMealDealItemID is the part's number; on a top-level item
                                // the latter is null. Amount is the whole item's Total, not a
                                // per-topping price, so two toppings on a 6.00 item both record
                                // 6.00.
                                var topping = new OrderToppings()
                                {
                                    SrNo = Guid.NewGuid().ToString(),
                                    OrderItemID = orderItem.ParentID == null ? posOrderItem.OrderItemID : posNewOrderItemID.Value,
                                    OrderMealDealItemID = orderItem.ParentID == null ? null : (int?)dealItemPosition,
                                    OrderID = posNewOrder.OrderID,
                                    ProductID = Convert.ToInt32(orderItem.ProductExternalID),
                                    ToppingID = Convert.ToInt32(value.ExternalID.Substring(2, value.ExternalID.Length - 2)),
                                    IsDeleted = false,
                                    IsApplied = true,
                                    Amount = orderItem.Total,
                                    IsPriceApplied = true
                                };
                                _jaldeTorEntities.OrderToppings.Add(topping);
                                break;
                            case "D-":
                                // Built the same way as a topping, with the number after D- stored
                                // as DressingID.
                                var dressing = new OrderDressing()
                                {
                                    SrNo = Guid.NewGuid().ToString(),
                                    OrderItemID = orderItem.ParentID == null ? posOrderItem.OrderItemID : posNewOrderItemID.Value,
                                    OrderMealDealItemID = orderItem.ParentID == null ? null : (int?)dealItemPosition,
                                    OrderID = posNewOrder.OrderID,
                                    ProductID = Convert.ToInt32(orderItem.ProductExternalID),
                                    DressingID = Convert.ToInt32(value.ExternalID.Substring(2, value.ExternalID.Length - 2)),
                                    IsDeleted = false,
                                    IsApplied = true,
                                    Amount = orderItem.Total,
                                    IsPriceApplied = true
                                };
                                _jaldeTorEntities.OrderDressing.Add(dressing);
                                break;
                            case "I-":
                                // Built the same way as a topping, with the number after I- stored
                                // as InstructionID.
                                var instruction = new OrderInstruction()
                                {
                                    SrNo = Guid.NewGuid().ToString(),
                                    OrderItemID = orderItem.ParentID == null ? posOrderItem.OrderItemID : posNewOrderItemID.Value,
                                    OrderMealDealItemID = orderItem.ParentID == null ? null : (int?)dealItemPosition,
                                    OrderID = posNewOrder.OrderID,
                                    ProductID = Convert.ToInt32(orderItem.ProductExternalID),
                                    InstructionID = Convert.ToInt32(value.ExternalID.Substring(2, value.ExternalID.Length - 2)),
                                    IsDeleted = false,
                                    IsApplied = true,
                                    Amount = orderItem.Total,
                                    IsPriceApplied = true
                                };
                                _jaldeTorEntities.OrderInstruction.Add(instruction);
                                break;
                        }

                        // Saves once per option value, so an exception partway through leaves the
                        // earlier rows of this order already written.
                        _jaldeTorEntities.SaveChanges();
                    }
                }
            }

            // Only Data is set. A failure above is thrown rather than returned as an error result,
            // after every row saved before it has already been written.
            return new ResultDTO<int>() { Data = posNewOrder.OrderID };
        }
    }
}
