/*
 * Adapts a JaldeTor till database to the IPosIntegration contract. Connection tests and order
 * creation go to JaldeTorService. GetMenu reads the raw JaldeTor menu, writes it and its converted
 * form as paired timestamped JSON files in the app data folder, and returns the converted MenuDTO.
 * ConvertToRestaJetMenu builds categories, then options, then products that link to those options
 * by external ID, and finally meal-deal combo products. Options must exist in restaJetMenu.Options
 * before products are built, because products search that list. GetMenu and CreateOrder catch
 * every exception and return it as a ResultDTO with ErrorCode 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.PosIntegration.DTO;
using Zaldaro.Desktop.PosIntegration.JaldeTor.DTO;
using Zaldaro.Desktop.PosIntegration.JaldeTor.Enums;
using Newtonsoft.Json;
using Zaldaro.Api.Admin.DTO.Menu;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor
{
    public class JaldeTorPosIntegration : IPosIntegration
    {
        readonly JaldeTorService _jaldeTorService;
        readonly string _appDataFolder;
        readonly JaldeTorSettingsDTO _settings;

        public JaldeTorPosIntegration(string appDataFolder, JaldeTorSettingsDTO settings)
        {
            _appDataFolder = appDataFolder;
            _settings = settings;
            // The service is built once from the settings' connection string and shared by every
            // call on this instance.
            _jaldeTorService = new JaldeTorService(settings.DatabaseConnectionString);
        }

        public ResultDTO TestConnection()
        {
            // No try/catch here, so whatever the service returns or throws reaches the caller
            // unchanged.
            return _jaldeTorService.TestConnection();
        }

        public ResultDTO<MenuDTO> GetMenu()
        {
            try
            {
                var jaldetorResult = _jaldeTorService.GetMenu();
                // Any non-zero service error code is collapsed to 1, keeping only the service's
                // message.
                if (jaldetorResult.ErrorCode != 0)
                    return new ResultDTO<MenuDTO>
                    {
                        ErrorCode =  1,
                        Message = jaldetorResult.Message
                    }; 
                
                var jaldetorMenu = jaldetorResult.Data;

                // One timestamp is shared by both file names so the raw and converted dumps pair
                // up. The format has one-second resolution, and WriteAllText replaces an existing
                // file, so two calls within the same second overwrite the earlier pair.
                var t = DateTime.Now;
                // The raw dump is written before conversion, so it is still on disk when the
                // conversion throws.
                System.IO.File.WriteAllText(System.IO.Path.Combine(_appDataFolder, $"JaldeTor_Raw_Menu_{t:yyyyMMddTHHmmss}.json"), JsonConvert.SerializeObject(jaldetorMenu));

                var restajetMenu = ConvertToRestaJetMenu(jaldetorMenu);
                System.IO.File.WriteAllText(System.IO.Path.Combine(_appDataFolder, $"JaldeTor_RestaJet_Menu_{t:yyyyMMddTHHmmss}.json"), JsonConvert.SerializeObject(restajetMenu));

                return new ResultDTO<MenuDTO>
                {
                    Data = restajetMenu
                };
            }
            catch (Exception ex)
            {
                // This also catches failures from the file writes and from Single() calls inside
                // the conversion, so a bad menu or an unwritable folder becomes ErrorCode 1 with
                // the exception message.
                return new ResultDTO<MenuDTO>
                {
                    ErrorCode =  1,
                    Message = ex.Message
                }; 
            }
        }

        public ResultDTO<List<PosPaymentMethodDTO>> GetPaymentMethods()
        {
            return null;
        }

        public ResultDTO CreateOrder(OrderDTO order)
        {
            try
            {
                int? jaldetorCustomerID = null;
                // A till customer is matched by email: an existing one is reused, otherwise one is
                // created and stamped with the order's creation date.
                if (order.Customer != null)
                {
                    var existingCustomer = _jaldeTorService.GetCustomer(order.Customer.Email);
                    if (existingCustomer != null)
                        jaldetorCustomerID = existingCustomer.CustomerID;
                    else
                        jaldetorCustomerID = _jaldeTorService.CreateCustomer(order.Customer, order.CreationDate);
                }
                    

                // jaldetorCustomerID stays null when order.Customer is null: a guest order is
                // written without a till customer.
                return _jaldeTorService.CreateOrder(jaldetorCustomerID, order);
            }
            catch (Exception ex)
            {
                // Failures from the customer lookup or creation land here too, so no order is
                // written when the customer step throws.
                return new ResultDTO
                {
                    ErrorCode = 1,
                    Message = ex.Message
                };
            }
        }
        public ResultDTO<List<RestaurantTableDTO>> GetTables()
        {
            return null;
        }

        /// <summary>
        /// Maps the JaldeTor tables onto one MenuDTO. The ID scheme matters downstream: option
        /// values are "T-", "D-" or "I-" plus the source ID, size variants of an option are
        /// "{CatID}_{SizeID}", product sizes carry the ProductOptionID, and meal-deal items use
        /// "MEALDEAL_" and composite combo IDs.
        /// </summary>
        MenuDTO ConvertToRestaJetMenu(JaldeTorMenuDTO posMenu)
        {
            var restaJetMenu = new MenuDTO();
            // Categories map one-to-one, with the numeric CategoryID turned into a string external
            // ID that products later reference.
            restaJetMenu.Categories = posMenu.Categories.Select(x => new MenuCategoryDTO
            {
                ExternalID = x.CategoryID.ToString(),
                Name = x.CategoryName,
                IsVisible = x.ShowInCategoryMenu,
                SortOrder = x.CategoryPosition,
                Status = (byte)Status.Active
            }).ToList();
            restaJetMenu.Options = new List<MenuOptionDTO>();
            
            // Each custom category becomes one base option whose values come from the table
            // matching its CatType. The letter prefix keeps topping, dressing and instruction IDs
            // apart when they share a number.
            foreach (var customCategoryTbl in posMenu.CustomCategoryTbls)
            {
                var menuOption = new MenuOptionDTO
                {
                    ExternalID = customCategoryTbl.CatID.ToString(),
                    Name = customCategoryTbl.CatName,
                    Status = (byte)Status.Active
                };

                switch (customCategoryTbl.CatType)
                {
                    case JaldeTorCategoryType.Topping:
                    {
                        // A value's base price is the first matching Prices row for that source
                        // table and ID, or the type's default when no row matches.
                        menuOption.Values = posMenu.Toppings.Where(x => x.CatID == customCategoryTbl.CatID).Select(x => new MenuOptionValueDTO
                        {
                            ExternalID = "T-" + x.ToppingID.ToString(),
                            Name = x.Description,
                            Price = posMenu.Prices.Where(p => p.PriceFor == JaldeTorPriceFor.Toppings && p.SourceID == x.ToppingID).Select(p => p.MainPrice).FirstOrDefault(),
                            SortOrder = x.Position,
                            Status = (byte)Status.Active
                        }).ToList();

                        break;
                    }
                    case JaldeTorCategoryType.Dressing:
                    {
                        menuOption.Values = posMenu.DressingDetails.Where(x => x.CatID == customCategoryTbl.CatID).Select(x => new MenuOptionValueDTO
                        {
                            ExternalID = "D-" + x.DressingID.ToString(),
                            Name = x.Description,
                            Price = posMenu.Prices.Where(p => p.PriceFor == JaldeTorPriceFor.Dressing && p.SourceID == x.DressingID).Select(p => p.MainPrice).FirstOrDefault(),
                            SortOrder = x.Position,
                            Status = (byte)Status.Active
                        }).ToList();

                        break;
                    }
                    case JaldeTorCategoryType.SpecialInstruction:
                    {
                        menuOption.Values = posMenu.SpecialInstructions.Where(x => x.CatID == customCategoryTbl.CatID).Select(x => new MenuOptionValueDTO
                        {
                            ExternalID = "I-" + x.InstructionID.ToString(),
                            Name = x.Description,
                            Price = posMenu.Prices.Where(p => p.PriceFor == JaldeTorPriceFor.SpecialInstruction && p.SourceID == x.InstructionID).Select(p => p.MainPrice).FirstOrDefault(),
                            SortOrder = x.Position,
                            Status = (byte)Status.Active
                        }).ToList();

                        break;
                    }
                }

                // Every option is multi-select, from zero up to all of its values. For example, a
                // category with 4 toppings gives MinSelected 0 and MaxSelected 4.
                menuOption.IsMultiSelect = true;
                menuOption.MinSelected = 0;
                menuOption.MaxSelected = menuOption.Values.Count;
                restaJetMenu.Options.Add(menuOption);

                // Strips the two-character prefix to recover the numeric ID, e.g. "T-15" gives 15.
                // This is only valid because every prefix is exactly two characters.
                var customizationIDList = menuOption.Values.Select(x => Convert.ToInt32(x.ExternalID.Substring(2, x.ExternalID.Length - 2))).ToList();

                // These are the sizes that have at least one size-specific price for this
                // category's values. The CatType comparison keeps a topping and a dressing with
                // the same number apart.
                var sizeIDs = posMenu.CustomizationPrices.Where(x => x.CustomizationTypeID == customCategoryTbl.CatType && customizationIDList.Contains(x.CustomizationID)).Select(x => x.SizeID).Distinct().ToList();
                foreach (var sizeID in sizeIDs)
                {
                    // Single throws when the size is missing from ProductSizes or listed twice,
                    // which aborts the whole menu conversion.
                    var posSize = posMenu.ProductSizes.Where(x => x.SizeID == sizeID).Single();
                    var menuOptionForSize = new MenuOptionDTO
                    {
                        ExternalID = $"{menuOption.ExternalID}_{posSize.SizeID}",
                        Name = menuOption.Name + " - " + posSize.SizeDescription,
                        IsMultiSelect = menuOption.IsMultiSelect,
                        MinSelected = menuOption.MinSelected,
                        MaxSelected = menuOption.MaxSelected,
                        Values = menuOption.Values.Select(x => new MenuOptionValueDTO
                        {
                            ExternalID = x.ExternalID,
                            Name = x.Name,
                            Price = x.Price,
                            SortOrder = x.SortOrder,
                            Status = x.Status
                        }).ToList(),
                        Status = menuOption.Status
                    };
                    // Only prices for this size are applied. Values without a size price keep the
                    // base price copied above.
                    var customizationPrices = posMenu.CustomizationPrices.Where(x => x.CustomizationTypeID == customCategoryTbl.CatType && customizationIDList.Contains(x.CustomizationID) && x.SizeID == posSize.SizeID).ToList();
                    foreach (var customizationPrice in customizationPrices)
                    {
                        // The prefix is rebuilt so the customization ID can be matched against the
                        // copied value IDs, e.g. Dressing with ID 12 matches "D-12".
                        string customizationTypeString = string.Empty;
                        switch (customCategoryTbl.CatType)
                        {
                            case JaldeTorCategoryType.Topping:
                                customizationTypeString = "T-";
                                break;
                            case JaldeTorCategoryType.Dressing:
                                customizationTypeString = "D-";
                                break;
                            case JaldeTorCategoryType.SpecialInstruction:
                                customizationTypeString = "I-";
                                break;
                        }

                        var optionValue = menuOptionForSize.Values.Where(x => x.ExternalID == customizationTypeString + customizationPrice.CustomizationID.ToString()).FirstOrDefault();
                        if (optionValue != null)
                        {
                            optionValue.Price = customizationPrice.Price;
                        }
                    }

                    restaJetMenu.Options.Add(menuOptionForSize);
                    
                }
            }
            
            // Products are built after all options exist, because option linking below searches
            // restaJetMenu.Options.
            restaJetMenu.Products = new List<MenuProductDTO>();
            foreach (var product in posMenu.Products)
            {
                //if the product is not assigned to a default category, it should not be included in the restajet menu
                if (!posMenu.Categories.Any(x => x.CategoryID == product.CategoryID))
                    continue;

                var restaJetProduct = new MenuProductDTO
                {
                    CategoryExternalID = product.CategoryID.ToString(),
                    ExternalID = product.ProductID.ToString(),
                    Name = product.ProductName,
                    ShortDescription = product.ProductDesc,
                    Price = posMenu.Prices.Where(x => x.PriceFor == JaldeTorPriceFor.Product && x.SourceID == product.ProductID).Select(x => x.MainPrice).FirstOrDefault(),
                    Sizes = new List<MenuProductSizeDTO>(),
                    Options = new List<MenuOptionRelationDTO>(),
                    IsVisible = true,
                    SortOrder = product.ProductPosition,
                    Status = (byte)Status.Active
                };

                if (product.HasOptions)
                {
                    foreach (var posOption in posMenu.ProductOptions.Where(x => x.ProductID == product.ProductID).ToList())
                    {
                        var posSize = posMenu.ProductSizes.Where(x => x.SizeID == posOption.SizeID).Single();
                        var restaJetProductSize = new MenuProductSizeDTO
                        {
                            ExternalID = posOption.ProductOptionID.ToString(),
                            Name = posSize.SizeDescription,
                            Price = posMenu.Prices.Where(x => x.PriceFor == JaldeTorPriceFor.ProductOption && x.SourceID == posOption.ProductOptionID).Select(x => x.MainPrice).FirstOrDefault(),
                            Options = new List<MenuOptionRelationDTO>(),
                            SortOrder = 0,
                            Status = (byte)Status.Active
                        };
                        restaJetProduct.Sizes.Add(restaJetProductSize);
                    }
                }

                var posProductCustomizationMasters = posMenu.ProductCustomizationMasters.Where(x => x.ProductID == product.ProductID).ToList();
                foreach (var posProductCustomizationMaster in posProductCustomizationMasters)
                {
                    // Single throws when the customization master points to a custom category that
                    // is missing or duplicated.
                    var posCustomCategoryTbl = posMenu.CustomCategoryTbls.Where(x => x.CatID == posProductCustomizationMaster.CustomCategoryID).Single();
                    var optionExternalID = posCustomCategoryTbl.CatID.ToString();

                    // Collects the base option and its size variants. With optionExternalID "7"
                    // this matches "7", "7_3" and "7_5" but not "70_3", because the prefix test
                    // includes the underscore.
                    var assignedOptions = restaJetMenu.Options.Where(x => x.ExternalID == optionExternalID || x.ExternalID.StartsWith(optionExternalID + "_")).ToList();
                    // The option is linked at product level when the product has no sizes or when
                    // the category has no size variants. Otherwise every size gets its own link so
                    // it can point at its size-priced variant.
                    if (restaJetProduct.Sizes.Count == 0 || assignedOptions.Count == 1)
                    {
                        var restaJetProductOption = new MenuOptionRelationDTO
                        {
                            ExternalID = posProductCustomizationMaster.CustomID.ToString(),
                            OptionExternalID = optionExternalID,
                            Name = posCustomCategoryTbl.CatName,
                            SortOrder = 0,
                            Status = (byte)Status.Active
                        };

                        restaJetProduct.Options.Add(restaJetProductOption);
                    }
                    else
                    {
                        foreach (var menuProductSize in restaJetProduct.Sizes)
                        {
                            var posOption = posMenu.ProductOptions.Where(x => x.ProductOptionID == Convert.ToInt32(menuProductSize.ExternalID)).Single();
                            var sizeOptionExternalID = $"{optionExternalID}_{posOption.SizeID}";
                            // A size with no size-priced variant falls back to the base option.
                            // The relation ID "{CustomID}_{ProductOptionID}" keeps each size's
                            // link distinct.
                            var sizeOption = restaJetMenu.Options.Where(x => x.ExternalID == sizeOptionExternalID).SingleOrDefault();

                            var restaJetProductSizeOption = new MenuOptionRelationDTO
                            {
                                ExternalID = $"{posProductCustomizationMaster.CustomID}_{menuProductSize.ExternalID}",
                                OptionExternalID = sizeOption != null ? sizeOptionExternalID : optionExternalID,
                                Name = posCustomCategoryTbl.CatName,
                                SortOrder = 0,
                                Status = (byte)Status.Active
                            };

                            menuProductSize.Options.Add(restaJetProductSizeOption);
                        }
                    }
                }

                restaJetMenu.Products.Add(restaJetProduct);
            }

            // This synthetic category holds every meal-deal product and is inserted first so it
            // sorts ahead of the JaldeTor categories.
            var restajetMealDealCategory = new MenuCategoryDTO
            {
                ExternalID = "JALDETOR_MEALDEAL_CATEGORY",
                Name = "Meal Deals",
                IsVisible = true,
                SortOrder = 0,
                Status = (byte)Status.Active
            };
            restaJetMenu.Categories.Insert(0, restajetMealDealCategory);

            restaJetMenu.ComboGroups = new List<MenuComboGroupDTO>();

            // Each meal-deal master becomes one combo product, and each of its detail rows becomes
            // one combo group linked to that product.
            foreach (var mealDealMaster in posMenu.MealDealMasters)
            {
                var mealDealDetails = posMenu.MealDealDetails.Where(x => x.MealID == mealDealMaster.MealID).ToList();
                var restajetMealDealProductRelations = new List<MenuComboGroupRelationDTO>();
                
                foreach (var mealDealDetail in mealDealDetails)
                {
                    var restajetMealDealDetailProducts = new List<MenuComboGroupProductDTO>();

                    // SizeOnly takes every converted product in the detail's category that has an
                    // option in the detail's size, and selects that option as the product size.
                    // The category test comes first, so meal-deal products added on earlier passes
                    // (category "JALDETOR_MEALDEAL_CATEGORY") are rejected before Convert.ToInt32
                    // would meet a non-numeric "MEALDEAL_" ID.
                    if (mealDealDetail.MealDealType == JaldeTorMealDealType.SizeOnly)
                    {
                        restajetMealDealDetailProducts = restaJetMenu.Products.Where(p => 
                                p.CategoryExternalID == mealDealDetail.CategoryId.ToString() &&
                                posMenu.ProductOptions.Any(x => x.ProductID == Convert.ToInt32(p.ExternalID) && x.SizeID == mealDealDetail.SizeID))
                            .Select(p => new MenuComboGroupProductDTO
                            {
                                ProductExternalID = p.ExternalID,
                                ProductSizeExternalID = posMenu.ProductOptions.Where(x => x.ProductID == Convert.ToInt32(p.ExternalID) && x.SizeID == mealDealDetail.SizeID).Single().ProductOptionID.ToString()
                            }).ToList();
                    }
                    else if (mealDealDetail.MealDealType == JaldeTorMealDealType.ProductOnly)
                    {
                        // ProductOnly includes the product only if it survived conversion, so
                        // products skipped for having no category are left out.
                        if (restaJetMenu.Products.Any(x => x.ExternalID == mealDealDetail.ProductID.ToString()))
                        {
                            var product = new MenuComboGroupProductDTO
                            {
                                ProductExternalID = mealDealDetail.ProductID.ToString()
                            };
                            restajetMealDealDetailProducts.Add(product);
                        }
                    }
                    else if (mealDealDetail.MealDealType == JaldeTorMealDealType.ProductWithSize)
                    {
                        // ProductWithSize requires a product option with exactly that product and
                        // size, and Single throws if there is more than one.
                        if (posMenu.ProductOptions.Any(x => x.ProductID == mealDealDetail.ProductID && x.SizeID == mealDealDetail.SizeID))
                        {
                            var product = new MenuComboGroupProductDTO
                            {
                                ProductExternalID = mealDealDetail.ProductID.ToString(),
                                ProductSizeExternalID = posMenu.ProductOptions.Where(x => x.ProductID == mealDealDetail.ProductID && x.SizeID == mealDealDetail.SizeID).Single().ProductOptionID.ToString()
                            };
                            restajetMealDealDetailProducts.Add(product);
                        }
                    }

                    // The ID "{MealID}_{MealDealDetailID}_{SizeID}" uses -1 for a missing size,
                    // e.g. meal 4, detail 9 with no size gives "4_9_-1". A detail that matched no
                    // products still yields a group, with an empty product list.
                    var restajetMealDealDetailComboGroup = new MenuComboGroupDTO
                    {
                        ExternalID = $"{mealDealDetail.MealID}_{mealDealDetail.MealDealDetailID}_{mealDealDetail.SizeID ?? -1}",
                        ComboGroupType = ComboGroupType.MealDealDetail,
                        Name = mealDealMaster.MealDealName,
                        Products = restajetMealDealDetailProducts,
                        Status = (byte)Status.Active
                    };
                    restaJetMenu.ComboGroups.Add(restajetMealDealDetailComboGroup);

                    // The relation repeats the combo group's ID format, which is what ties the
                    // meal-deal product to the group. Quantity falls back from Quantity to
                    // ProductQty and then to 1.
                    var relation = new MenuComboGroupRelationDTO
                    {
                        ComboGroupExternalID = $"{mealDealDetail.MealID}_{mealDealDetail.MealDealDetailID}_{mealDealDetail.SizeID ?? -1}",
                        Name = mealDealMaster.MealDealName,
                        Quantity = mealDealDetail.Quantity ?? mealDealDetail.ProductQty ?? 1,
                        Status = (byte)Status.Active
                    };
                    restajetMealDealProductRelations.Add(relation);
                }

                // The combo product takes its price from the master's Amount and has no sizes or
                // options of its own. Its choices come only from its combo groups.
                var restajetMealDealProduct = new MenuProductDTO
                {
                    ExternalID = $"MEALDEAL_{mealDealMaster.MealID}",
                    CategoryExternalID = restajetMealDealCategory.ExternalID,
                    ProductType = (byte)ProductType.Combo,
                    Name = mealDealMaster.MealDealName,
                    ShortDescription = mealDealMaster.Description,
                    Price = mealDealMaster.Amount,
                    Sizes = new List<MenuProductSizeDTO>(),
                    Options = new List<MenuOptionRelationDTO>(),
                    ComboGroups = restajetMealDealProductRelations,
                    SortOrder = 0,
                    IsVisible = true,
                    Status = (byte)Status.Active
                };
                restaJetMenu.Products.Add(restajetMealDealProduct);

            }

            return restaJetMenu;
        }
    }
}
