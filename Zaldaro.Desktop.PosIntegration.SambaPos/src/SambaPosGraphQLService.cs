using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.PosIntegration.SambaPos.DTO;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace Zaldaro.Desktop.PosIntegration.SambaPos
{
    public class SambaPosGraphQLService
    {
        private RestClient _authClient;
        private RestClient _restClient;
        private string _accessToken;

        public SambaPosGraphQLService(string host)
        {
            _authClient = new RestClient($"{host}/Token");
            _restClient = new RestClient($"{host}/api/graphql");
        }

        public ResultDTO GetToken(string username, string password, string client_id)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.RequestFormat = DataFormat.None;
            request.AddHeader("content-type", "application/x-www-form-urlencoded");
            request.AddParameter("grant_type", "password");
            request.AddParameter("username", username);
            request.AddParameter("password", password);
            request.AddParameter("client_id", client_id);
            IRestResponse<SambaPosAuthenticationDTO> response = _authClient.Execute<SambaPosAuthenticationDTO>(request);

            if (response.StatusCode == HttpStatusCode.OK && response.Data != null)
            {
                this._accessToken = response.Data.access_token;

                return new ResultDTO();
            }

            return new ResultDTO() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO<string> GetLicenseUserName()
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"{{getGlobalSetting(name:\"UserName\"){{name,value}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                dynamic dt = JsonConvert.DeserializeObject(response.Content);

                return new ResultDTO<string>()
                {
                    Data = dt.data.getGlobalSetting.value
                };
            }

            return new ResultDTO<string>() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO<string> RegisterTerminal(string ticketType, string terminalName, string department, string user)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m{{registerTerminal( ticketType:\"{StringNormalize(ticketType)}\" terminal: \"{StringNormalize(terminalName)}\" department: \"{StringNormalize(department)}\"user: \"{StringNormalize(user)}\")}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                dynamic dt = JsonConvert.DeserializeObject(response.Content);

                string id = dt.data.registerTerminal;

                return new ResultDTO<string>()
                {
                    Data = id
                };
            }

            return new ResultDTO<string>() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO<string> LoadTerminalTicket(string terminalId, string ticketId)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m{{loadTerminalTicket( terminalId:\"{StringNormalize(terminalId)}\" ticketId: \"{StringNormalize(ticketId)}\") {{ id, orders {{id, name}} }} }}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                dynamic dt = JsonConvert.DeserializeObject(response.Content);

                string id = dt.data.loadTerminalTicket.id;

                return new ResultDTO<string>()
                {
                    Data = id
                };
            }

            return new ResultDTO<string>() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO<SambaPosTicketDTO> GetTicket(string ticketId)
        {
            if (!IsNumericId(ticketId))
            {
                return new ResultDTO<SambaPosTicketDTO>() { ErrorCode = 1 };
            }
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"{{ getTicket (id: {ticketId}) {{id, uid, type, number, note, totalAmount, remainingAmount, tags {{tagName, tag}}, states {{stateName, state}}}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse<SambaResponseDTO<SambaPosGetTicketDTO>> response = _restClient.Execute<SambaResponseDTO<SambaPosGetTicketDTO>>(request);
            if (response.StatusCode == HttpStatusCode.OK && response.Data != null && response.Data.data != null)
            {
                return new ResultDTO<SambaPosTicketDTO>() { Data = response.Data.data.getTicket };
            }

            return new ResultDTO<SambaPosTicketDTO>() { ErrorCode = 1, Message = response.ErrorException?.Message };
        }

        public ResultDTO<string> CreateTicket(string terminalID)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");
            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation {{createTerminalTicket(terminalId:\"{StringNormalize(terminalID)}\"){{uid}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                dynamic dt = JsonConvert.DeserializeObject(response.Content);

                string id = dt.data.createTerminalTicket.uid;

                return new ResultDTO<string>()
                {
                    Data = id
                };
            }

            return new ResultDTO<string>() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO<string> UpdateTicket(string terminalID, OrderDTO order, string orderDateTagName, string orderTimeTagName, string orderNoTagName, string orderMethodTagName, string orderMethodTagValue, string paymentMethodTagName, string addressTagName, string deliveryAreaTagName, string etaTagName)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");
            request.RequestFormat = DataFormat.None;
            List<string> tags = new List<string>();
            if (order.OrderDate.HasValue)
            {
                tags.Add($"{{tagName:\"{StringNormalize(orderDateTagName)}\", tag:\"{StringNormalize(order.OrderDate.Value.ToShortDateString())}\"}}");
                tags.Add($"{{tagName:\"{StringNormalize(orderTimeTagName)}\", tag:\"{StringNormalize(order.OrderDate.Value.ToShortTimeString())}\"}}");
            }
            tags.Add($"{{tagName:\"{StringNormalize(orderNoTagName)}\", tag:\"{order.ID.ToString()}\"}}");
            tags.Add($"{{tagName:\"{StringNormalize(orderMethodTagName)}\", tag:\"{StringNormalize(orderMethodTagValue)}\"}}");
            if (order.PaymentMethod != null)
            {
                tags.Add($"{{tagName:\"{StringNormalize(paymentMethodTagName)}\", tag:\"{StringNormalize(order.PaymentMethod.Name)}\"}}");
            }
            if (order.Customer != null)
            {
                tags.Add($"{{tagName:\"Email\", tag:\"{StringNormalize(order.Customer.Email)}\"}}");
            }
            if (order.CustomerAddress != null)
            {
                tags.Add($"{{tagName:\"{StringNormalize(addressTagName)}\", tag:\"{StringNormalize(order.CustomerAddress.Street1)} {StringNormalize(order.CustomerAddress.Street2)} {StringNormalize(order.CustomerAddress.Street3)} {StringNormalize(order.CustomerAddress.DistrictName)} {StringNormalize(order.CustomerAddress.CityTownName)} {StringNormalize(order.CustomerAddress.StateProvinceName)} {StringNormalize(order.CustomerAddress.PostalCode)}\"}}");
            }
            if (order.DeliveryArea != null)
            {
                tags.Add($"{{tagName:\"{StringNormalize(deliveryAreaTagName)}\", tag:\"{StringNormalize(order.DeliveryArea.Name)}\"}}");
            }
            if (order.Eta.HasValue)
            {
                tags.Add($"{{tagName:\"{StringNormalize(etaTagName)}\", tag:\"{StringNormalize(order.Eta.ToString())}\"}}");
            }
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation {{updateTerminalTicket(terminalId:\"{StringNormalize(terminalID)}\", states:[{{stateName:\"Source\",state:\"MelsaTro\"}}], note:\"{StringNormalize(order.Note)}\",tags:[{string.Join(",", tags)}]){{id}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                dynamic dt = JsonConvert.DeserializeObject(response.Content);

                string id = dt.data.updateTerminalTicket.id;

                return new ResultDTO<string>()
                {
                    Data = id
                };
            }

            return new ResultDTO<string>() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO AddCalculationToTerminalTicket(string terminalID, string calculationName, decimal amount)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{addCalculationToTerminalTicket(terminalId:\"{StringNormalize(terminalID)}\",calculationName:\"{StringNormalize(calculationName)}\",amount:{amount.ToString("F", CultureInfo.InvariantCulture)}){{id}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new ResultDTO();
            }

            return new ResultDTO() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO<string> AddOrderToTerminalTicket(string terminalID, string productName, string portion, int quantity, int orderIndex)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");
            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{addOrderToTerminalTicket(terminalId:\"{StringNormalize(terminalID)}\",productName:\"{StringNormalize(productName)}\",portion:\"{StringNormalize(portion)}\",quantity:{quantity},enforceQuantity:true){{orders{{uid}}}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                dynamic dt = JsonConvert.DeserializeObject(response.Content);

                string uid = dt.data.addOrderToTerminalTicket.orders[orderIndex].uid;

                return new ResultDTO<string>()
                {
                    Data = uid
                };
            }

            return new ResultDTO<string>() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO<string> UpdateOrderOfTerminalTicket(string terminalID, string orderUID, decimal price, string tags)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");
            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{updateOrderOfTerminalTicket(terminalId:\"{StringNormalize(terminalID)}\",orderUid:\"{StringNormalize(orderUID)}\",price:{price.ToString("F", CultureInfo.InvariantCulture)},orderTags:[{ tags }]){{uid}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                dynamic dt = JsonConvert.DeserializeObject(response.Content);

                string uid = dt.data.updateOrderOfTerminalTicket.uid;

                return new ResultDTO<string>()
                {
                    Data = uid
                };
            }

            return new ResultDTO<string>() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO ChangeEntityOfTerminalTicket(string terminalID, string entityType, string name)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{changeEntityOfTerminalTicket(terminalId:\"{StringNormalize(terminalID)}\",type:\"{StringNormalize(entityType)}\",name:\"{StringNormalize(name)}\"){{uid}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new ResultDTO();
            }

            return new ResultDTO() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO PayTerminalTicket(string terminalID, string paymentTypeName, string description, decimal amount)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{payTerminalTicket(terminalId:\"{StringNormalize(terminalID)}\",paymentTypeName:\"{StringNormalize(paymentTypeName)}\",description:\"{StringNormalize(description)}\",executePaymentProcessors:false,amount:{amount.ToString("F", CultureInfo.InvariantCulture)}){{ticketId,amount,remainingAmount,errorMessage}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new ResultDTO();
            }

            return new ResultDTO() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO CloseTerminalTicket(string terminalId)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{closeTerminalTicket(terminalId:\"{StringNormalize(terminalId)}\")}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new ResultDTO();
            }

            return new ResultDTO() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO<SambaPosGetEntityDTO> GetCustomer(string entityType, string entityName)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");
            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"{{ getEntities (type:\"{StringNormalize(entityType)}\",search: \"{StringNormalize(entityName)}\") {{id, name, customData{{name,value}}}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse<SambaResponseDTO<SambaPosGetEntitiesDTO>> response = _restClient.Execute<SambaResponseDTO<SambaPosGetEntitiesDTO>>(request);
            if (response.StatusCode == HttpStatusCode.OK && response.Data?.data?.getEntities != null)
            {
                var entity = response.Data.data.getEntities.Count(x => x.name == entityName) >= 1 ? response.Data.data.getEntities.First(x => x.name == entityName) : null;

                return new ResultDTO<SambaPosGetEntityDTO>() { Data = entity };
            }

            return new ResultDTO<SambaPosGetEntityDTO>() { ErrorCode = 1, Message = response?.Content };
        }
        public ResultDTO<string> AddCustomer(string type, CustomerDTO customer, Dictionary<string, string> customerAddressDict, string ID, string fullName, string email, string mobile)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>();
            if (customerAddressDict != null)
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> entry in customerAddressDict)
                {
                    sb.Append($"{{name:\"{StringNormalize(entry.Key)}\", value:\"{StringNormalize(entry.Value)}\"}},");
                }
                body = new Dictionary<string, string>()
                {
                    { "query", $"mutation m {{addEntity(entity:{{entityType:\"{StringNormalize(type)}\", name:\"{StringNormalize(ID)}\" ,customData:[{{name:\"{StringNormalize(fullName)}\", value:\"{StringNormalize(customer.FullName)}\"}},{{name:\"{StringNormalize(email)}\", value:\"{StringNormalize(customer.Email)}\"}},{{name:\"{StringNormalize(mobile)}\", value:\"{StringNormalize(customer.Mobile)}\"}},{sb.ToString()}]}}) {{id,name}}}}" }
                };
            }
            else
            {
                body = new Dictionary<string, string>()
                {
                    { "query", $"mutation m {{addEntity(entity:{{entityType:\"{StringNormalize(type)}\", name:\"{StringNormalize(ID)}\" ,customData:[{{name:\"{StringNormalize(fullName)}\", value:\"{StringNormalize(customer.FullName)}\"}},{{name:\"{StringNormalize(email)}\", value:\"{StringNormalize(customer.Email)}\"}},{{name:\"{StringNormalize(mobile)}\", value:\"{StringNormalize(customer.Mobile)}\"}}]}}) {{id,name}}}}" }
                };
            }
            request.AddJsonBody(body);
            var result = _restClient.Execute(request);
            if (result.StatusCode == HttpStatusCode.OK)
            {
                dynamic dt = JsonConvert.DeserializeObject(result.Content);

                return new ResultDTO<string>()
                {
                    Data = dt.data.addEntity.id
                };
            }

            return new ResultDTO<string>() { ErrorCode = 1, Message = result?.Content };
        }

        public ResultDTO<string> UpdateCustomerAddress(string entityType, CustomerDTO customer, Dictionary<string, string> customerAddressDict, string ID)
        {
            // The mutation takes one name and value, so each entry is a field of its own, under
            // its own alias.
            StringBuilder sb = new StringBuilder();
            int field = 0;
            foreach (KeyValuePair<string, string> entry in customerAddressDict)
            {
                sb.Append($"f{field++}:updateEntityCustomData(entityTypeName:\"{StringNormalize(entityType)}\",entityName:\"{StringNormalize(ID)}\",name:\"{StringNormalize(entry.Key)}\", value:\"{StringNormalize(entry.Value)}\"){{id}} ");
            }
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{{sb.ToString()}}}" }
            };
            request.AddJsonBody(body);
            var result = _restClient.Execute(request);
            if (result.StatusCode == HttpStatusCode.OK)
            {
                return new ResultDTO<string>();
            }

            return new ResultDTO<string>() { ErrorCode = 1, Message = result?.Content };
        }

        public ResultDTO<SambaPosGetMenuDTO> GetMenu(string menuName)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"{{getMenu(name:\"{StringNormalize(menuName)}\",id:\"\") {{categories {{id, name, color, foreground,image,header,menuId, isFastMenu,  menuItems {{ id, name, foreground,image,header,caption,categoryId, productId,portion,quantity, defaultOrderTags, groupTags, autoSelect, automationCommand, product {{ id, name, tags {{ name, value }} portions {{ id, name, price }}  }} }}}}}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var dt = JsonConvert.DeserializeObject<SambaResponseDTO<SambaPosGetMenuDTO>>(response.Content);

                return new ResultDTO<SambaPosGetMenuDTO>() { Data = new SambaPosGetMenuDTO() { getMenu = dt.data.getMenu } };
            }

            return new ResultDTO<SambaPosGetMenuDTO>() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO<List<SambaPosOrderTagGroupDTO>> GetProductTags(string productID, string terminalName)
        {
            if (!IsNumericId(productID))
            {
                return new ResultDTO<List<SambaPosOrderTagGroupDTO>>() { ErrorCode = 1 };
            }
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"{{ getOrderTagGroups (productId: {productID} ,terminal: \"{StringNormalize(terminalName)}\") {{ id, name,color, min, max, hidden, tags {{ id, name,color, description,header, price, rate,filter, maxQuantity }}}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse<SambaResponseDTO<SambaPosGetTagGroupsDTO>> response = _restClient.Execute<SambaResponseDTO<SambaPosGetTagGroupsDTO>>(request);
            if (response.StatusCode == HttpStatusCode.OK && response.Data != null && response.Data.data != null)
            {
                return new ResultDTO<List<SambaPosOrderTagGroupDTO>>() { Data = response.Data.data.getOrderTagGroups };
            }

            return new ResultDTO<List<SambaPosOrderTagGroupDTO>>() { ErrorCode = 1, Message = response.ErrorException?.Message };
        }

        public ResultDTO<List<SambaPosOrderTagGroupDTO>> GetPortionTags(string productID, string portionName, string terminalName)
        {
            if (!IsNumericId(productID))
            {
                return new ResultDTO<List<SambaPosOrderTagGroupDTO>>() { ErrorCode = 1 };
            }
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"{{ getOrderTagGroups (productId: {productID} ,portion:\"{StringNormalize(portionName)}\",terminal: \"{StringNormalize(terminalName)}\") {{ id, name, color, min, max, hidden, tags {{ id, name,color, description,header, price, rate,filter, maxQuantity }}}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse<SambaResponseDTO<SambaPosGetTagGroupsDTO>> response = _restClient.Execute<SambaResponseDTO<SambaPosGetTagGroupsDTO>>(request);
            if (response.StatusCode == HttpStatusCode.OK && response.Data != null && response.Data.data != null)
            {
                return new ResultDTO<List<SambaPosOrderTagGroupDTO>>() { Data = response.Data.data.getOrderTagGroups };
            }

            return new ResultDTO<List<SambaPosOrderTagGroupDTO>>() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO UpdateTicketTag(string ticketId, string tagName, string tag)
        {
            if (!IsNumericId(ticketId))
            {
                return new ResultDTO() { ErrorCode = 1 };
            }
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{updateTicket(ticketId:{ticketId}, ticketTags: {{tagName: \"{StringNormalize(tagName)}\", tag: \"{StringNormalize(tag)}\"}}) {{id}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new ResultDTO();
            }

            return new ResultDTO() { ErrorCode = 1 };
        }

        public ResultDTO<List<SambaPosGetEntityDTO>> GetTables(string type)
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"{{ getEntities (type:\"{StringNormalize(type)}\") {{id, name}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse<SambaResponseDTO<SambaPosGetEntitiesDTO>> response = _restClient.Execute<SambaResponseDTO<SambaPosGetEntitiesDTO>>(request);
            if (response.StatusCode == HttpStatusCode.OK && response.Data?.data?.getEntities != null)
            {
                return new ResultDTO<List<SambaPosGetEntityDTO>>() { Data = response.Data.data.getEntities.Count > 0 ? response.Data.data.getEntities : null };
            }

            return new ResultDTO<List<SambaPosGetEntityDTO>>() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO LoyaltyUseRewardPoints(string ticketType, string ticketId, string terminalName, string department, string username, string calculationName, decimal amount)
        {
            var terminalResult = this.RegisterTerminal(ticketType, terminalName, department, username);

            if (terminalResult.ErrorCode != 0)
            {
                return new ResultDTO { ErrorCode = 1, Message = terminalResult.Message };
            }
            string id = terminalResult.Data;
            var loadTicketResult = this.LoadTerminalTicket(id, ticketId);
            if (loadTicketResult.ErrorCode != 0)
            {
                return new ResultDTO { ErrorCode = 1, Message = loadTicketResult.Message };
            }

            var addCalculationResult = this.AddCalculationToTerminalTicket(id, calculationName, amount);
            if (addCalculationResult.ErrorCode != 0)
            {
                return new ResultDTO { ErrorCode = 1, Message = addCalculationResult.Message };
            }
            var closeResult = this.CloseTerminalTicket(id);
            if (closeResult.ErrorCode != 0)
            {
                return new ResultDTO { ErrorCode = 1, Message = closeResult.Message };
            }
            var updateTicketTagResult = this.UpdateTicketTag(ticketId, "UsedPoints", amount.ToString(CultureInfo.InvariantCulture));
            if (updateTicketTagResult.ErrorCode != 0)
            {
                return new ResultDTO { ErrorCode = 1, Message = updateTicketTagResult.Message };
            }
            var postMessageResult = this.PostTicketRefreshMessage(ticketId);
            if (postMessageResult.ErrorCode != 0)
            {
                return new ResultDTO { ErrorCode = 1, Message = postMessageResult.Message };
            }

            return new ResultDTO();
        }
        public ResultDTO PostResetProductCacheMessage()
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{postResetProductCacheMessage{{id}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new ResultDTO();
            }

            return new ResultDTO() { ErrorCode = 1, Message = response?.Content };
        }

        public ResultDTO PostResetEntityCacheMessage()
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{postResetEntityCacheMessage{{id}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new ResultDTO();
            }

            return new ResultDTO() { ErrorCode = 1 };
        }

        public ResultDTO PostResetCacheMessage()
        {
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{postResetCacheMessage{{id}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new ResultDTO();
            }

            return new ResultDTO() { ErrorCode = 1 };
        }

        public ResultDTO PostTicketRefreshMessage(string ticketId)
        {
            if (!IsNumericId(ticketId))
            {
                return new ResultDTO() { ErrorCode = 1 };
            }
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {this._accessToken}");

            request.RequestFormat = DataFormat.None;
            var body = new Dictionary<string, string>()
            {
                { "query", $"mutation m {{postTicketRefreshMessage(id:{ticketId}){{id}}}}" }
            };
            request.AddJsonBody(body);
            IRestResponse response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return new ResultDTO();
            }

            return new ResultDTO() { ErrorCode = 1, Message = response?.Content };
        }

        private string StringNormalize(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "").Replace("\r", "");
        }

        private static bool IsNumericId(string value)
        {
            long number;
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
        }
    }
}
