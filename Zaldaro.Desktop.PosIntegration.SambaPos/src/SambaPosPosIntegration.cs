/*
 * Connects the desktop app to a SambaPOS server through a GraphQL service object, so it can read
 * the menu and the table list and push online orders in as till tickets. GetMenu, GetTables and
 * CreateOrder each start with their own token request and then call the service in a fixed
 * sequence. Any non-zero service result becomes a ResultDTO with ErrorCode 1 and the service's
 * message, and any exception becomes the same shape through a catch. The menu path cleans the raw
 * menu, removes duplicate products, fetches tag groups for each portion, logs the raw and
 * converted JSON, and maps the result to the app's MenuDTO. The order path finds or creates the
 * customer, registers a terminal, opens a ticket, then adds adjustments, entities, items with
 * option tags and payment before closing the ticket.
 */
using Newtonsoft.Json;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.PosIntegration.DTO;
using Zaldaro.Desktop.PosIntegration.SambaPos.DTO;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Zaldaro.Desktop.PosIntegration.SambaPos
{
    /// <summary>
    /// GetMenu, GetTables and CreateOrder each call GetToken before any other request, so none of
    /// them depends on another public method having run first. The service object and the settings
    /// are fixed at construction and shared by every call.
    /// </summary>
    public class SambaPosPosIntegration : IPosIntegration
    {
        /// <summary>
        /// Built once from settings.Host in the constructor. Every GraphQL request in this class
        /// goes through it.
        /// </summary>
        private readonly SambaPosGraphQLService _sambaPosGraphQLService;
        /// <summary>
        /// Folder where GetMenu writes its two timestamped JSON files on each successful fetch. It
        /// must exist and be writable, or the write throws and GetMenu reports an error.
        /// </summary>
        private readonly string _appDataFolder;
        /// <summary>
        /// Supplies the credentials, the menu and terminal names, the entity type names, the
        /// department and ticket type for each order method, the ticket tag names, the calculation
        /// names and the payment names that are passed as GraphQL arguments.
        /// </summary>
        private readonly SambaPosSettingsDTO _settings;

        /// <summary>
        /// settings must not be null, because Host is read here. The host cannot be changed
        /// afterwards, so a different server needs a new instance.
        /// </summary>
        public SambaPosPosIntegration(string appDataFolder, SambaPosSettingsDTO settings)
        {
            _appDataFolder = appDataFolder;
            _settings = settings;
            _sambaPosGraphQLService = new SambaPosGraphQLService(settings.Host);
        }

        /// <summary>
        /// Returns the token result exactly as the service gives it. Its ErrorCode and Message are
        /// not turned into ErrorCode 1 the way the other public methods do.
        /// </summary>
        public ResultDTO TestConnection()
        {
            return _sambaPosGraphQLService.GetToken(
                _settings.Username,
                _settings.Password,
                _settings.ApplicationIdentifier);
        }

        /// <summary>
        /// Reads the configured menu and filters it in place. It then fetches tag groups for each
        /// portion, writes a raw log, converts the menu, writes a converted log and returns the
        /// converted menu. It returns no partial data on any failure.
        /// </summary>
        public ResultDTO<MenuDTO> GetMenu()
        {
            try
            {
                ResultDTO resultDTO = _sambaPosGraphQLService.GetToken(
                    _settings.Username,
                    _settings.Password,
                    _settings.ApplicationIdentifier);

                // A failed login stops the fetch before the cache reset or any menu request is
                // sent.
                if (resultDTO.ErrorCode != 0)
                {
                    return new ResultDTO<MenuDTO>
                    {
                        ErrorCode = 1,
                        Message = resultDTO.Message
                    };
                }

                // The cache reset is sent before reading, so that recent back-office edits show up
                // in the menu returned. Its result is not checked.
                _sambaPosGraphQLService.PostResetCacheMessage();

                // The menu is looked up by the configured MenuName. The filtering and tag-fetching
                // steps below all change this one object in place.
                ResultDTO<SambaPosGetMenuDTO> menuResultDTO = _sambaPosGraphQLService.GetMenu(_settings.MenuName);

                if (menuResultDTO.ErrorCode != 0)
                {
                    return new ResultDTO<MenuDTO>
                    {
                        ErrorCode = 1,
                        Message = menuResultDTO.Message
                    };
                }

                //Raw menu with all data
                SambaPosMenuDTO menu = menuResultDTO.Data.getMenu;
                //Remove empty categories
                menu.categories.RemoveAll(c => c == null || c.menuItems == null);
                // After these two filters, every category left has a non-null menuItems list, and
                // every item in it has a product with a non-null portions list. The tag loop below
                // and ConvertToMelsaTroMenu depend on this.
                menu.categories.ForEach(c =>
                {
                    //Remove empty menu items
                    c.menuItems.RemoveAll(mi => mi.product == null || mi.product.portions == null);
                });

                //Remove categories that has same products with the previous categories
                for (int i = 0; i < menu.categories.Count - 1; i++)
                {
                    // Earlier categories keep a product and later ones lose it. For example,
                    // A{1,2}, B{2,3} and C{1,3}: pass 0 removes 1 and 2 from B and C, leaving B{3}
                    // and C{3}, and pass 1 removes 3 from C. A category emptied this way is not
                    // removed, so it still reaches the converted menu with no products.
                    SambaPosCategoryDTO category = menu.categories[i];
                    // The id list is taken from the category as it stands after earlier passes
                    // have trimmed it. An id already removed from it is therefore not used again
                    // to remove items further down.
                    List<int> productIdList = category.menuItems.Select(x => x.productId).ToList();
                    for (int j = i + 1; j < menu.categories.Count; j++)
                    {
                        menu.categories[j].menuItems.RemoveAll(mi => productIdList.Contains(mi.productId));
                    }
                }

                //Get all tag groups for the products and their portions
                foreach (SambaPosCategoryDTO category in menu.categories)
                {
                    // The loop variable named product is a menu item. Its product property is the
                    // actual product, whose id and portions are used below.
                    foreach (SambaPosMenuItemDTO product in category.menuItems)
                    {
                        // portions is non-null here because of the filter above. A product with an
                        // empty portions list causes no requests.
                        foreach (SambaPosProductPortionDTO portion in product.product.portions)
                        {
                            // There is one server request per portion of every product. Any
                            // failure aborts the whole menu fetch and returns no partial menu.
                            ResultDTO<List<SambaPosOrderTagGroupDTO>> tagGroupResultDTO =
                                _sambaPosGraphQLService.GetPortionTags(product.product.id.ToString(), portion.name, _settings.TerminalName);

                            if (tagGroupResultDTO.ErrorCode != 0)
                            {
                                return new ResultDTO<MenuDTO>
                                {
                                    ErrorCode = 1,
                                    Message = tagGroupResultDTO.Message
                                };
                            }

                            // The tag groups are written onto the portion object itself. The raw
                            // log and ConvertToMelsaTroMenu then both see them, and the converter
                            // merges them into the menu's option list.
                            portion.tagGroups = tagGroupResultDTO.Data;
                        }
                    }
                }

                // One timestamp is shared by both log files, so the raw menu and the converted
                // menu from the same run pair up by name.
                DateTime now = DateTime.Now;

                //Log raw menu
                File.WriteAllText(Path.Combine(_appDataFolder, "SambaPOS_Raw_Menu_" + now.ToString("yyyyMMddTHHmmss") + ".json"), JsonConvert.SerializeObject(menu));

                // The raw log is written before conversion, so a conversion failure still leaves
                // the raw file for inspection while the catch returns an error.
                MenuDTO productMenu = ConvertToMelsaTroMenu(menu);

                //Log converted menu
                File.WriteAllText(Path.Combine(_appDataFolder, "SambaPOS_MelsaTro_Menu_" + now.ToString("yyyyMMddTHHmmss") + ".json"), JsonConvert.SerializeObject(productMenu));

                // On success only Data is set. Error results in this method always use ErrorCode
                // 1, whatever code the service returned.
                return new ResultDTO<MenuDTO>
                {
                    Data = productMenu
                };
            }
            catch (Exception ex)
            {
                // This catch also covers file write failures and conversion errors, such as a
                // Single lookup that finds no match or finds more than one. All of them come back
                // as ErrorCode 1 with the exception message.
                return new ResultDTO<MenuDTO>
                {
                    ErrorCode = 1,
                    Message = ex.Message
                };
            }
        }

        public ResultDTO<List<PosPaymentMethodDTO>> GetPaymentMethods()
        {
            return null;
        }

        /// <summary>
        /// Builds one till ticket from an online order. The steps run strictly in order: customer,
        /// terminal, ticket, ticket tags, adjustments, customer and table entities, items, payment,
        /// close. The first failing step returns its message, and the steps after it are not run.
        /// </summary>
        public ResultDTO CreateOrder(OrderDTO order)
        {
            try
            {
                ResultDTO resultDTO = _sambaPosGraphQLService.GetToken(
                   _settings.Username,
                   _settings.Password,
                   _settings.ApplicationIdentifier);

                if (resultDTO.ErrorCode > 0)
                {
                    return new ResultDTO
                    {
                        ErrorCode = 1,
                        Message = resultDTO.Message
                    };
                }

                // This name is both the lookup key for the customer entity and the value later
                // used to attach the customer to the ticket, so both calls must use the same
                // format. It stays empty when CustomerIDType matches no case.
                string customerNameWithID = string.Empty;
                // With no customer on the order, no entity lookup, creation or address update is
                // done, and the ticket is never linked to a customer entity.
                if (order.Customer != null)
                {
                    //Select Customer ID Type accrding to settings
                    switch (_settings.CustomerIDType)
                    {
                        case SambaPosCustomerIDType.FullName:
                            customerNameWithID = order.Customer.FullName;
                            break;
                        // For example, FullName X and ID 42 give X_42. With FullNameMobile and
                        // mobile 0612 the result would be X_0612. Changing the setting changes the
                        // key, so customers stored under the old key are no longer found and are
                        // created again.
                        case SambaPosCustomerIDType.FullNameID:
                            customerNameWithID = order.Customer.FullName + "_" + order.Customer.ID;
                            break;
                        case SambaPosCustomerIDType.FullNameMobile:
                            customerNameWithID = order.Customer.FullName + "_" + order.Customer.Mobile;
                            break;
                        case SambaPosCustomerIDType.Mobile:
                            customerNameWithID = order.Customer.Mobile;
                            break;
                    }

                    //Try find customer
                    ResultDTO<SambaPosGetEntityDTO> getCustomerResultDTO = _sambaPosGraphQLService.GetCustomer(
                        _settings.CutomersEntityType,
                        customerNameWithID);

                    // A lookup error is kept apart from not found. Not found shows up as success
                    // with null Data or an empty id, and that leads to the creation branch below.
                    if (getCustomerResultDTO.ErrorCode != 0)
                    {
                        return new ResultDTO
                        {
                            ErrorCode = 1,
                            Message = getCustomerResultDTO.Message
                        };
                    }

                    // The null-conditional operator keeps a missing entity from throwing, so
                    // customerID becomes null in that case.
                    string customerID = getCustomerResultDTO.Data?.id;

                    //If customer not found, create a new customer
                    if (string.IsNullOrEmpty(customerID))
                    {
                        // On creation the address is sent only when the order carries one.
                        // Otherwise null is passed.
                        Dictionary<string, string> sambaPosCustomerAddress = null;
                        if (order.CustomerAddress != null)
                        {
                            //Address
                            sambaPosCustomerAddress = ConvertToSambaPosAddress(order.CustomerAddress);
                        }

                        // The last three arguments are the configured names of the customer entity
                        // fields that receive the full name, email and mobile. customerNameWithID
                        // becomes the entity's name.
                        ResultDTO<string> addCustomerResultDTO = _sambaPosGraphQLService.AddCustomer(
                            _settings.CutomersEntityType,
                            order.Customer,
                            sambaPosCustomerAddress,
                            customerNameWithID,
                            _settings.CustomerFullName,
                            _settings.CustomerEmail,
                            _settings.CustomerMobile);

                        if (addCustomerResultDTO.ErrorCode != 0)
                        {
                            return new ResultDTO
                            {
                                ErrorCode = 1,
                                Message = addCustomerResultDTO.Message
                            };
                        }

                        // A successful add that returns no id is caught by the check that follows.
                        customerID = addCustomerResultDTO.Data;
                    }

                    // This guard covers both paths, an existing entity found and a new one just
                    // created.
                    if (string.IsNullOrEmpty(customerID))
                    {
                        return new ResultDTO
                        {
                            ErrorCode = 1,
                            Message = "Unable to find or create customer."
                        };
                    }

                    //If Delivery and address exisits, update customer address
                    if (order.OrderMethod == OrderMethod.Delivery)
                    {
                        // For delivery orders the address update runs for existing and new
                        // customers alike, including one created a moment earlier. The entity is
                        // identified by customerNameWithID, not by customerID.
                        Dictionary<string, string> customerAddress = null;

                        if (order.CustomerAddress != null)
                        {
                            //Address
                            customerAddress = ConvertToSambaPosAddress(order.CustomerAddress);
                        }

                        //Update customer (Address)
                        ResultDTO<string> updateCustomerAddressResultDTO = _sambaPosGraphQLService.UpdateCustomerAddress(
                            _settings.CutomersEntityType,
                            order.Customer,
                            customerAddress,
                            customerNameWithID);

                        if (updateCustomerAddressResultDTO.ErrorCode != 0)
                        {
                            return new ResultDTO
                            {
                                ErrorCode = 1,
                                Message = updateCustomerAddressResultDTO.Message
                            };
                        }
                    }
                }

                // These values start empty, so an OrderMethod outside the four cases below sends
                // empty department and ticket type strings to RegisterTerminal.
                string terminalDepartment = string.Empty;
                string terminalTicketType = string.Empty;
                string terminalOrderMethodName = string.Empty;
                string orderMethodValue = string.Empty;

                // Each order method selects its own configured department, ticket type and ticket
                // tag value. The delivery and table branches later in this method depend on the
                // same OrderMethod value.
                switch (order.OrderMethod)
                {
                    case OrderMethod.Delivery:
                        terminalDepartment = _settings.DeliveryDepartment;
                        terminalTicketType = _settings.DeliveryTicketType;
                        terminalOrderMethodName = _settings.OrderMethodDeliveryName;
                        break;
                    case OrderMethod.Pickup:
                        terminalDepartment = _settings.PickupDepartment;
                        terminalTicketType = _settings.PickupTicketType;
                        terminalOrderMethodName = _settings.OrderMethodPickupName;
                        break;
                    case OrderMethod.EatIn:
                        terminalDepartment = _settings.EatInDepartment;
                        terminalTicketType = _settings.EatInTicketType;
                        terminalOrderMethodName = _settings.OrderMethodEatInName;
                        // NumberOfPeople must have a value for eat-in orders. Otherwise .Value
                        // throws and the order fails through the catch.
                        orderMethodValue = order.NumberOfPeople.Value.ToString();
                        break;
                    case OrderMethod.TableOrder:
                        terminalDepartment = _settings.TableOrderDepartment;
                        terminalTicketType = _settings.TableOrderTicketType;
                        terminalOrderMethodName = _settings.OrderMethodTableOrderName;
                        break;
                }

                // Every later ticket call uses the terminal id returned here, not the ticket id.
                // The ticket id is used only for the final refresh message.
                ResultDTO<string> terminalIDResultDTO = _sambaPosGraphQLService.RegisterTerminal(
                    terminalTicketType,
                    _settings.TerminalName,
                    terminalDepartment,
                    _settings.Username);

                if (terminalIDResultDTO.ErrorCode != 0)
                {
                    return new ResultDTO
                    {
                        ErrorCode = 1,
                        Message = terminalIDResultDTO.Message
                    };
                }

                // terminalID identifies the terminal ticket session for all of the item,
                // calculation, entity, payment and close calls below.
                string terminalID = terminalIDResultDTO.Data;

                // The new ticket opens on the registered terminal. Nothing is added to it until
                // UpdateTicket runs.
                ResultDTO<string> createTicketResultDTO = _sambaPosGraphQLService.CreateTicket(terminalID);

                if (createTicketResultDTO.ErrorCode != 0)
                {
                    return new ResultDTO
                    {
                        ErrorCode = 1,
                        Message = createTicketResultDTO.Message
                    };
                }

                // Kept only for the refresh message sent after the close succeeds.
                string ticketID = createTicketResultDTO.Data;

                // The tag arguments are the configured tag names for date, time, number, method,
                // payment, address, area and ETA. terminalOrderMethodName is the value given to
                // the order method tag.
                ResultDTO<string> updateTicketResultDTO = _sambaPosGraphQLService.UpdateTicket(
                    terminalID,
                    order,
                    _settings.TicketTagOrderDate,
                    _settings.TicketTagOrderTime,
                    _settings.TicketTagOrderNo,
                    _settings.TicketTagOrderMethod,
                    terminalOrderMethodName,
                    _settings.TicketTagPaymentMethod,
                    _settings.TicketTagOrderAddress,
                    _settings.TicketTagDeliveryArea,
                    _settings.TicketTagEta);

                if (updateTicketResultDTO.ErrorCode != 0)
                {
                    return new ResultDTO
                    {
                        ErrorCode = 1,
                        Message = updateTicketResultDTO.Message
                    };
                }

                // Each adjustment is added only when it is positive, each under its own configured
                // calculation name. A failure here leaves the ticket open on the terminal, because
                // the early return happens before the close call.
                if (order.UsedPoints > 0)
                {
                    //Add Calculation
                    ResultDTO calculationResultDTO = _sambaPosGraphQLService.AddCalculationToTerminalTicket(
                        terminalID,
                        _settings.RewardPointName,
                        order.UsedPoints);

                    if (calculationResultDTO.ErrorCode != 0)
                    {
                        return new ResultDTO
                        {
                            ErrorCode = 1,
                            Message = calculationResultDTO.Message
                        };
                    }
                }

                if (order.Discount > 0)
                {
                    //Add Calculation
                    ResultDTO calculationResultDTO = _sambaPosGraphQLService.AddCalculationToTerminalTicket(
                        terminalID,
                        _settings.DiscountName,
                        order.Discount);

                    if (calculationResultDTO.ErrorCode != 0)
                    {
                        return new ResultDTO
                        {
                            ErrorCode = 1,
                            Message = calculationResultDTO.Message
                        };
                    }
                }

                if (order.ServiceCharge > 0)
                {
                    //Add Calculation
                    ResultDTO calculationResultDTO = _sambaPosGraphQLService.AddCalculationToTerminalTicket(
                        terminalID,
                        _settings.ServiceChargeName,
                        order.ServiceCharge);

                    if (calculationResultDTO.ErrorCode != 0)
                    {
                        return new ResultDTO
                        {
                            ErrorCode = 1,
                            Message = calculationResultDTO.Message
                        };
                    }
                }

                if (order.CardSurcharge > 0)
                {
                    //Add Calculation
                    ResultDTO calculationResultDTO = _sambaPosGraphQLService.AddCalculationToTerminalTicket(
                        terminalID,
                        _settings.CardSurchargeName,
                        order.CardSurcharge);

                    if (calculationResultDTO.ErrorCode != 0)
                    {
                        return new ResultDTO
                        {
                            ErrorCode = 1,
                            Message = calculationResultDTO.Message
                        };
                    }
                }

                if (order.DeliveryFee > 0)
                {
                    //Add Calculation
                    ResultDTO calculationResultDTO = _sambaPosGraphQLService.AddCalculationToTerminalTicket(
                        terminalID,
                        _settings.DeliveryFeeName,
                        order.DeliveryFee);

                    if (calculationResultDTO.ErrorCode != 0)
                    {
                        return new ResultDTO
                        {
                            ErrorCode = 1,
                            Message = calculationResultDTO.Message
                        };
                    }
                }

                if (order.Tip > 0)
                {
                    //Add Calculation
                    ResultDTO calculationResultDTO = _sambaPosGraphQLService.AddCalculationToTerminalTicket(
                        terminalID,
                        _settings.TipName,
                        order.Tip);

                    if (calculationResultDTO.ErrorCode != 0)
                    {
                        return new ResultDTO
                        {
                            ErrorCode = 1,
                            Message = calculationResultDTO.Message
                        };
                    }
                }

                // This runs after the adjustments and links the ticket to the customer entity by
                // its name key. The same customerNameWithID used for the lookup and creation above
                // is used here.
                if (order.Customer != null)
                {
                    //Change Customer
                    ResultDTO changeCustomerResultDTO = _sambaPosGraphQLService.ChangeEntityOfTerminalTicket(
                        terminalID,
                        _settings.CutomersEntityType,
                        customerNameWithID);

                    if (changeCustomerResultDTO.ErrorCode != 0)
                    {
                        return new ResultDTO
                        {
                            ErrorCode = 1,
                            Message = changeCustomerResultDTO.Message
                        };
                    }
                }

                // Table orders need order.Table. A null Table throws and is reported through the
                // catch.
                if (order.OrderMethod == OrderMethod.TableOrder)
                {
                    //Change Table
                    ResultDTO changeTableResultDTO = _sambaPosGraphQLService.ChangeEntityOfTerminalTicket(
                        terminalID,
                        _settings.TablesEntityType,
                        order.Table.Name);

                    if (changeTableResultDTO.ErrorCode != 0)
                    {
                        return new ResultDTO
                        {
                            ErrorCode = 1,
                            Message = changeTableResultDTO.Message
                        };
                    }
                }

                // Shared across all items, so numbering continues from one item to the next
                // instead of restarting at zero.
                int orderTagGroupNo = 0;
                // Each item goes through the same steps: add the order by name and size, build its
                // option tags, work out the base price, and update the order with that price and
                // the tags. A failure at any step stops the whole order.
                foreach (OrderItemDTO orderItem in order.Items)
                {
                    //Remove product size name from order item name
                    string orderItemName = orderItem.Name;
                    // The size suffix is removed only when the name ends with exactly "
                    // (SizeName)". Replace then removes every occurrence of that text, not only
                    // the trailing one.
                    if (!string.IsNullOrEmpty(orderItem.SizeName) &&
                        orderItemName.EndsWith(" (" + orderItem.SizeName + ")"))
                    {
                        // For example, Name "Pizza (Large)" with SizeName "Large" becomes "Pizza",
                        // and the size is sent separately as the portion argument.
                        orderItemName = orderItemName.Replace(" (" + orderItem.SizeName + ")", "");
                    }

                    // When DoNotUseQuantity is set, each unit becomes its own ticket order with
                    // quantity 1, so an item of Quantity 3 means three add calls. Otherwise there
                    // is one call carrying the full quantity. Both the loop count and the quantity
                    // passed must change together, or units get multiplied.
                    int count = _settings.DoNotUseQuantity ? orderItem.Quantity : 1;
                    for (int i = 0; i < count; i++)
                    {
                        //Add Order directly one by one braecause of Product size should be send with apostrophe in Quantity mode
                        ResultDTO<string> orderItemIDResultDTO = _sambaPosGraphQLService.AddOrderToTerminalTicket(
                            terminalID,
                            orderItemName,
                            orderItem.SizeName,
                            _settings.DoNotUseQuantity ? 1 : orderItem.Quantity,
                            orderTagGroupNo);

                        // An error here returns before the close call, so orders already added
                        // stay on the open terminal ticket.
                        if (orderItemIDResultDTO.ErrorCode != 0)
                        {
                            return new ResultDTO
                            {
                                ErrorCode = 1,
                                Message = orderItemIDResultDTO.Message
                            };
                        }

                        // The returned order id is the handle used by UpdateOrderOfTerminalTicket
                        // below. A successful call with an empty id is treated as a failure.
                        string orderItemID = orderItemIDResultDTO.Data;

                        if (string.IsNullOrEmpty(orderItemID))
                        {
                            return new ResultDTO
                            {
                                ErrorCode = 1,
                                Message = "AddOrderToTerminalTicket failed."
                            };
                        }

                        // Sums the price of every selected option value once, at quantity 1, so it
                        // is the option cost for a single unit.
                        decimal orderTotalPrice = 0;
                        // Declared dynamic so that assigning properties such as tagName on each
                        // JObject creates JSON properties at run time.
                        dynamic orderTags = new JArray();
                        foreach (OptionDTO orderItemOption in orderItem.Options)
                        {
                            foreach (OptionValueDTO optionValue in orderItemOption.Values)
                            {
                                // Each selected value becomes its own tag. The option name is the
                                // tag group name and the value name is the tag, so two values
                                // picked from one option give two tags with the same tagName.
                                dynamic orderTag = new JObject();
                                orderTag.tagName = orderItemOption.Name;
                                orderTag.tag = optionValue.Name;
                                orderTag.quantity = 1;
                                orderTag.price = optionValue.Price;
                                orderTags.Add(orderTag);
                                orderTotalPrice += optionValue.Price;
                            }
                        }

                        // The note becomes an extra tag with no price or quantity, so it adds
                        // nothing to orderTotalPrice.
                        if (!string.IsNullOrWhiteSpace(orderItem.Note))
                        {
                            dynamic orderTag = new JObject();
                            orderTag.tagName = "Note";
                            orderTag.tag = orderItem.Note;
                            orderTags.Add(orderTag);
                        }

                        //Add order tags to order item
                        //Add option names into the menu item
                        string orderTagsString = this.SerializeWithoutQuote(orderTags);

                        // This is the unit price of the item with the option prices taken out. For
                        // example, Total 25.00 with Quantity 2 and options of 1.50 gives 12.50 -
                        // 1.50 = 11.00. A zero Quantity throws DivideByZeroException, which the
                        // outer catch turns into an error result.
                        decimal menuItemPrice = orderItem.Total / orderItem.Quantity - orderTotalPrice;

                        // Sets the base price and the serialized tags on the order just added.
                        // Option prices travel inside the tags, which is why they are taken out of
                        // menuItemPrice.
                        ResultDTO<string> updateOrderResultDTO = _sambaPosGraphQLService.UpdateOrderOfTerminalTicket(
                            terminalID,
                            orderItemID,
                            menuItemPrice,
                            orderTagsString);

                        if (updateOrderResultDTO.ErrorCode != 0)
                        {
                            return new ResultDTO
                            {
                                ErrorCode = 1,
                                Message = updateOrderResultDTO.Message
                            };
                        }

                        // As with the add call, a success result without data is treated as
                        // failure.
                        if (string.IsNullOrEmpty(updateOrderResultDTO.Data))
                        {
                            return new ResultDTO
                            {
                                ErrorCode = 1,
                                Message = "UpdateOrderOfTerminalTicket failed."
                            };
                        }

                        // This increments once for every ticket order added, not once per item, so
                        // every order sent gets a distinct group number in the order it was added.
                        orderTagGroupNo++;
                    }
                }

                // Only orders whose payment type is PayPal or CreditCard are paid on the till. Any
                // other type, or a missing payment method, leaves the ticket unpaid when it
                // closes.
                if (order.PaymentMethod != null)
                {
                    if (order.PaymentMethod.PaymentMethodType == PaymentMethodType.PayPal ||
                        order.PaymentMethod.PaymentMethodType == PaymentMethodType.CreditCard)
                    {
                        string otherPaymentMethodName = string.Empty;
                        // Only online or credit orders whose payment ID matches a case are paid on
                        // the till. Any other ID leaves the name empty, and the ticket closes
                        // unpaid.
                        switch (order.PaymentMethod.ID)
                        {
                            case (int)PaymentMethodEnum.MollieIdeal:
                                otherPaymentMethodName = _settings.PaymentMethodiDeal;
                                break;
                            case (int)PaymentMethodEnum.Stripe:
                            case (int)PaymentMethodEnum.StripeElements:
                                otherPaymentMethodName = _settings.PaymentMethodStripe;
                                break;
                            case (int)PaymentMethodEnum.PayPal:
                            case (int)PaymentMethodEnum.PayPalRest:
                                otherPaymentMethodName = _settings.PaymentMethodPaypal;
                                break;
                            case (int)PaymentMethodEnum.Moka:
                                otherPaymentMethodName = _settings.PaymentMethodMoka;
                                break;
                        }

                        // order.Total is paid in one amount against the configured payment name.
                        // order.PaymentMethod.Name is passed along with it. The amount does not
                        // depend on how items were split by DoNotUseQuantity.
                        if (!string.IsNullOrWhiteSpace(otherPaymentMethodName))
                        {
                            //Pay with credit card or other online payment
                            ResultDTO payTicketResultDTO = _sambaPosGraphQLService.PayTerminalTicket(
                                terminalID,
                                otherPaymentMethodName,
                                order.PaymentMethod.Name,
                                order.Total);

                            if (payTicketResultDTO.ErrorCode != 0)
                            {
                                return new ResultDTO
                                {
                                    ErrorCode = 1,
                                    Message = payTicketResultDTO.Message
                                };
                            }
                        }
                    }
                }

                // Closing happens only after all items, adjustments and payment have been added.
                // Any earlier failure returns before this point.
                ResultDTO closeTerminalTicketResultDTO = _sambaPosGraphQLService.CloseTerminalTicket(terminalID);

                // A close failure is reported even though all items and payment were already added
                // to the terminal ticket.
                if (closeTerminalTicketResultDTO.ErrorCode != 0)
                {
                    return new ResultDTO
                    {
                        ErrorCode = 1,
                        Message = closeTerminalTicketResultDTO.Message
                    };
                }

                // The refresh message is sent after closing. Its result is not checked, so the
                // order still counts as successful if it fails.
                _sambaPosGraphQLService.PostTicketRefreshMessage(ticketID);

                // The empty result is the success value. Every failure path above sets ErrorCode
                // 1.
                return new ResultDTO();
            }
            catch (Exception ex)
            {
                // Covers exceptions from any step, for example a null NumberOfPeople or Table, or
                // a zero Quantity. Everything sent to the terminal before the exception stays
                // there.
                return new ResultDTO
                {
                    ErrorCode = 1,
                    Message = ex.Message
                };
            }
        }

        /// <summary>
        /// Authenticates, resets the server cache, reads every entity of the configured table
        /// entity type and maps each one to a RestaurantTableDTO.
        /// </summary>
        public ResultDTO<List<RestaurantTableDTO>> GetTables()
        {
            try
            {
                ResultDTO resultDTO = _sambaPosGraphQLService.GetToken(
                    _settings.Username,
                    _settings.Password,
                    _settings.ApplicationIdentifier);

                // This checks ErrorCode > 0, whereas GetMenu checks != 0, so a negative code
                // passes here.
                if (resultDTO.ErrorCode > 0)
                {
                    return new ResultDTO<List<RestaurantTableDTO>>
                    {
                        ErrorCode = 1,
                        Message = resultDTO.Message
                    };
                }

                // As in GetMenu, the cache reset is not checked, and it runs before the read so
                // that newly added tables are included.
                _sambaPosGraphQLService.PostResetCacheMessage();

                ResultDTO<List<SambaPosGetEntityDTO>> getTablesResultDTO = _sambaPosGraphQLService.GetTables(_settings.TablesEntityType);

                if (getTablesResultDTO.ErrorCode == 0)
                {
                    // Name and Code both take the entity name. SortOrder parses the entity id as a
                    // number, so a non-numeric id throws, and the catch turns the whole list into
                    // an error.
                    List<RestaurantTableDTO> tables = getTablesResultDTO.Data.Select(x => 
                        new RestaurantTableDTO {
                            ExternalID = x.id,
                            Name = x.name,
                            Code = x.name,
                            SortOrder = Convert.ToInt32(x.id)
                        }).ToList();

                    return new ResultDTO<List<RestaurantTableDTO>>
                    {
                        Data = tables
                    };
                }
                else
                {
                    return new ResultDTO<List<RestaurantTableDTO>>
                    {
                        ErrorCode = 1,
                        Message = getTablesResultDTO.Message
                    };
                }
            }
            catch (Exception ex)
            {
                return new ResultDTO<List<RestaurantTableDTO>>
                {
                    ErrorCode = 1,
                    Message = ex.Message
                };
            }
        }

        /// <summary>
        /// Builds the app menu in three passes: first one shared option list from every tag group,
        /// then categories in list order, then products with their sizes. Products and sizes point
        /// at options through OptionExternalID, with their own composite ids.
        /// </summary>
        private MenuDTO ConvertToMelsaTroMenu(SambaPosMenuDTO sambaPosMenu)
        {
            MenuDTO zaldaroMenu = new MenuDTO();
            zaldaroMenu.Products = new List<MenuProductDTO>();

            #region Gather all unique options from the menu
            // Tag groups from products and from portions are merged and then reduced to one entry
            // per id. The first occurrence wins, so a group shared by several portions becomes one
            // option. The Single lookups below rely on this one-per-id rule.
            List<SambaPosOrderTagGroupDTO> optionsValuelist = sambaPosMenu.categories
                .Where(x => x.menuItems != null)
                .SelectMany(c => c.menuItems
                    .Where(x => x.product.tagGroups != null)
                    .SelectMany(m => m.product.tagGroups)
                )
                .Union(
                    sambaPosMenu.categories
                    .Where(x => x.menuItems != null)
                    .SelectMany(c => c.menuItems
                        .Where(x => x.product.portions != null)
                        .SelectMany(m => m.product.portions
                            .Where(x => x.tagGroups != null)
                            .SelectMany(pp => pp.tagGroups)
                        )
                    )
                )
                .GroupBy(x => x.id)
                .Select(x => x.FirstOrDefault())
                .ToList();

            // IsMultiSelect example: min 0 and max 0 give true, read as no limit; min 1 and max 1
            // give false; max 3 gives true. Each tag in a group becomes an active option value
            // carrying its price.
            zaldaroMenu.Options = optionsValuelist.Select(x => new MenuOptionDTO
            {
                ExternalID = x.id.ToString(),
                Name = x.name,
                MinSelected = x.min,
                MaxSelected = x.max,
                IsMultiSelect = (x.min == 0 && x.max == 0) || x.max > 1,
                Status = (byte)Status.Active,
                Values = x.tags.Select(v => new MenuOptionValueDTO
                {
                    ExternalID = v.id.ToString(),
                    Name = v.name,
                    Price = v.price,
                    Status = (byte)Status.Active
                }).ToList()
            }).ToList();

            #endregion

            //Add Categories
            zaldaroMenu.Categories = new List<MenuCategoryDTO>();
            // SortOrder follows the position in the cleaned category list, so removing categories
            // earlier shifts the positions of those after them.
            for (int i = 0; i < sambaPosMenu.categories.Count; i++)
            {
                SambaPosCategoryDTO category = sambaPosMenu.categories[i];
                zaldaroMenu.Categories.Add(new MenuCategoryDTO
                {
                    ExternalID = category.id.ToString(),
                    Name = category.name,
                    Options = new List<MenuOptionRelationDTO>(),
                    IsVisible = true,
                    SortOrder = i,
                    Status = (byte)Status.Active
                });
            }

            //Add Products
            for (int c = 0; c < sambaPosMenu.categories.Count; c++)
            {
                SambaPosCategoryDTO category = sambaPosMenu.categories[c];
                // This re-applies the same index already set when the category was created. Single
                // throws if two categories share an id.
                zaldaroMenu.Categories.Single(x => x.ExternalID == category.id.ToString()).SortOrder = c;
                for (int i = 0; i < category.menuItems.Count; i++)
                {
                    SambaPosMenuItemDTO menuItem = category.menuItems[i];
                    // ShortDescription comes from the product tag named "Description".
                    // SingleOrDefault throws if there are two such tags, and tags must not be
                    // null. Products are sorted by their position inside the category.
                    MenuProductDTO product = new MenuProductDTO
                    {
                        CategoryExternalID = category.id.ToString(),
                        ExternalID = menuItem.product.id.ToString(),
                        Name = menuItem.product.name,
                        Options = new List<MenuOptionRelationDTO>(),
                        IsVisible = true,
                        Price = menuItem.product.price,
                        ShortDescription = menuItem.product.tags.SingleOrDefault(x => x.name == "Description")?.value,
                        Sizes = new List<MenuProductSizeDTO>(),
                        SortOrder = i,
                        Status = (byte)Status.Active
                    };

                    if (menuItem.product.tagGroups != null)
                    {
                        //Add Options
                        for (int t = 0; t < menuItem.product.tagGroups.Count; t++)
                        {
                            // Single depends on the option list holding exactly one entry per tag
                            // group id. The relation id joins product and option ids, for example
                            // "12-5".
                            MenuOptionDTO option = zaldaroMenu.Options.Single(x => x.ExternalID == menuItem.product.tagGroups[t].id.ToString());

                            product.Options.Add(new MenuOptionRelationDTO
                            {
                                ExternalID = product.ExternalID + "-" + option.ExternalID,
                                OptionExternalID = option.ExternalID,
                                Name = option.Name,
                                SortOrder = t,
                                Status = (byte)Status.Active
                            });
                        }
                    }

                    if (menuItem.product.portions != null)
                    {
                        //Add Sizes
                        for (int s = 0; s < menuItem.product.portions.Count; s++)
                        {
                            // IsDefault is true only for a product with exactly one portion. A
                            // product with several portions gets no default size.
                            MenuProductSizeDTO size = new MenuProductSizeDTO
                            {
                                ExternalID = menuItem.product.portions[s].id.ToString(),
                                Name = menuItem.product.portions[s].name,
                                Options = new List<MenuOptionRelationDTO>(),
                                SortOrder = s,
                                Price = menuItem.product.portions[s].price,
                                IsDefault = menuItem.product.portions.Count == 1,
                                Status = (byte)Status.Active
                            };

                            if (menuItem.product.portions[s].tagGroups != null)
                            {
                                //Add Options
                                for (int t = 0; t < menuItem.product.portions[s].tagGroups.Count; t++)
                                {
                                    MenuOptionDTO option = zaldaroMenu.Options.Single(x => x.ExternalID == menuItem.product.portions[s].tagGroups[t].id.ToString());

                                    // The relation id chains product, portion and tag group ids,
                                    // for example product 12, portion 34 and group 5 give
                                    // "12-34-5". This keeps it apart from the product-level
                                    // "12-5".
                                    size.Options.Add(new MenuOptionRelationDTO
                                    {
                                        ExternalID = product.ExternalID + "-" + size.ExternalID + "-" + option.ExternalID,
                                        OptionExternalID = option.ExternalID,
                                        Name = option.Name,
                                        Status = (byte)Status.Active,
                                        SortOrder = t
                                    });
                                }
                            }

                            product.Sizes.Add(size);
                        }
                    }

                    zaldaroMenu.Products.Add(product);
                }
            }

            return zaldaroMenu;
        }

        /// <summary>
        /// A null setting passes through as null, and ConvertToSambaPosAddress then drops it as an
        /// empty field name.
        /// </summary>
        private string NormalizeGraphQlText(string text)
        {
            if (text == null) return null;

            // Single and double quotes are removed because these names are embedded in GraphQL
            // text.
            return text.Replace("'", "").Replace("\"", "");
        }

        /// <summary>
        /// Turns the order's address into a dictionary keyed by SambaPOS entity field names, with
        /// the field mapping taken from settings. It is used both when creating a customer and when
        /// updating a delivery address.
        /// </summary>
        private Dictionary<string, string> ConvertToSambaPosAddress(CustomerAddressDTO customerAddress)
        {
            Dictionary<string, string> sambaPosCustomerAddress = new Dictionary<string, string>();

            // Keys are CustomerAddressDTO property names and values are the configured target
            // field names. An unset setting leaves a null or empty value.
            Dictionary<string, string> zaldaroFields = new Dictionary<string, string>();
            zaldaroFields.Add(nameof(CustomerAddressDTO.Street1), NormalizeGraphQlText(_settings.AddressStreet1));
            zaldaroFields.Add(nameof(CustomerAddressDTO.Street2), NormalizeGraphQlText(_settings.AddressStreet2));
            zaldaroFields.Add(nameof(CustomerAddressDTO.Street3), NormalizeGraphQlText(_settings.AddressStreet3));
            zaldaroFields.Add(nameof(CustomerAddressDTO.DistrictName), NormalizeGraphQlText(_settings.AddressDistrictName));
            zaldaroFields.Add(nameof(CustomerAddressDTO.CityTownName), NormalizeGraphQlText(_settings.AddressCityTownName));
            zaldaroFields.Add(nameof(CustomerAddressDTO.StateProvinceName), NormalizeGraphQlText(_settings.AddressStateProvinceName));
            zaldaroFields.Add(nameof(CustomerAddressDTO.PostalCode), NormalizeGraphQlText(_settings.AddressPostalCode));

            // Settings map each address part to a field name. Parts mapped to the same field are
            // joined with ", " in the order Street1…PostalCode. For example, Street1 and Street2
            // both mapped to "Address" give "Main St 1, Flat 2". A part mapped to no field is left
            // out.
            foreach (string sambaPosField in zaldaroFields.Values.Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList())
            {
                // Distinct over the values keeps Add from meeting a duplicate key. Aggregate
                // always has at least one element, because sambaPosField came from these same
                // values.
                sambaPosCustomerAddress.Add(sambaPosField, zaldaroFields
                    .Where(x => x.Value == sambaPosField)
                    .Select(x => this.GetCustomerAddressField(customerAddress, x.Key))
                    .ToList()
                    .Aggregate((a, b) => a + ", " + b));
            }

            return sambaPosCustomerAddress;
        }

        /// <summary>
        /// Reads one address property by its name. The names passed in come only from the
        /// dictionary keys above, so every call matches one of the named cases.
        /// </summary>
        private String GetCustomerAddressField(CustomerAddressDTO customerAddress, string name)
        {
            switch (name)
            {
                case nameof(CustomerAddressDTO.Street1):
                    return customerAddress.Street1;
                case nameof(CustomerAddressDTO.Street2):
                    return customerAddress.Street2;
                case nameof(CustomerAddressDTO.Street3):
                    return customerAddress.Street3;
                case nameof(CustomerAddressDTO.DistrictName):
                    return customerAddress.DistrictName;
                case nameof(CustomerAddressDTO.CityTownName):
                    return customerAddress.CityTownName;
                case nameof(CustomerAddressDTO.StateProvinceName):
                    return customerAddress.StateProvinceName;
                case nameof(CustomerAddressDTO.PostalCode):
                    return customerAddress.PostalCode;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Turns the order tag array into text for a GraphQL argument. Names are unquoted, values
        /// stay JSON-quoted, and the outer brackets are removed.
        /// </summary>
        private string SerializeWithoutQuote(dynamic value)
        {
            // The invariant culture keeps decimal option prices as "1.50" rather than "1,50"
            // whatever the machine locale is. A comma would split the GraphQL argument.
            JsonSerializer jsonSerializer = JsonSerializer.Create(new JsonSerializerSettings
            {
                Culture = CultureInfo.InvariantCulture
            });
            using (StringWriter textWriter = new StringWriter(CultureInfo.InvariantCulture))
            {
                using (JsonTextWriter jsonWriter = new JsonTextWriter(textWriter))
                {
                    // Property names are written without quotes so the result can be placed
                    // straight into a GraphQL argument list. String values keep their double
                    // quotes.
                    jsonWriter.QuoteName = false;
                    // The serializer carries the invariant culture, and the writer was built on an
                    // invariant StringWriter, so number formatting does not depend on the machine.
                    jsonSerializer.Serialize(jsonWriter, value);
                    string json = textWriter.ToString();
                    // Strips the outer brackets of the serialized array, so [{tagName:"Size",...}]
                    // becomes {tagName:"Size",...}. This only works because the value is always a
                    // JArray with unquoted names.
                    json = json.Substring(1, json.Length - 2);
                    // An item with no options and no note serializes as "[]", and the result here
                    // is an empty string.
                    return json;
                }
            }
        }
    }
}
