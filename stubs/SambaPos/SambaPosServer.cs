// STAND-IN: SambaPOS, the point-of-sale program (a host, which cannot be had here). A plain server
// on localhost answering POST /Token (password grant) and POST /api/graphql for exactly the
// operations SambaPosGraphQLService sends, reading each query's operations and arguments. Terminals,
// tickets and entities live in memory; users, global settings, the menu, the order tag groups and
// the tables come from SambaPosData.json, which holds no UserName setting. As GraphQL does, a query
// it cannot read (or that repeats an argument) is refused whole, while an operation naming a
// terminal or entity type it does not hold answers status OK with that field null and the error
// listed. Not SambaPOS.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Zaldaro.Stubs.SambaPos
{
    /// <summary>
    /// Handles each request on the listener's callback thread, which queues the next accept before
    /// it works, and does all the work under a lock on Data, so two requests never change the
    /// terminals, tickets or entities at the same time. A token from a good password grant is kept
    /// for the whole life of the server, and any graphql call whose bearer token is not among them
    /// gets 401. GraphqlCall.Parse splits a query into its top-level fields, and Run answers them
    /// in order. Tickets are reached through the terminal id that registerTerminal hands out;
    /// ticket ids count from 1 in the order tickets are created. closeTerminalTicket drops the
    /// terminal but keeps its ticket in Tickets.
    /// </summary>
    public class SambaPosTicket
    {
        public int Id;
        public string Uid;
        public string Type;
        public string Department;
        public string Note;
        public bool Closed;
        public JArray Tags = new JArray();
        public JArray States = new JArray();
        public List<JObject> Orders = new List<JObject>();
        public List<JObject> Calculations = new List<JObject>();
        public List<JObject> Payments = new List<JObject>();
        public Dictionary<string, string> Entities = new Dictionary<string, string>();
    }

    public class SambaPosServer : IDisposable
    {
        public const string DefaultPrefix = "http://localhost:9020/";
        readonly HttpListener _listener = new HttpListener();
        readonly HashSet<string> _tokens = new HashSet<string>();
        readonly Dictionary<string, SambaPosTicket> _terminals = new Dictionary<string, SambaPosTicket>();

        /// <summary>users, globalSettings, menus, orderTagGroups (by product id) and entities (by type).</summary>
        public JObject Data { get; }
        public List<SambaPosTicket> Tickets { get; } = new List<SambaPosTicket>();
        /// <summary>Each graphql query received, as sent.</summary>
        public List<string> Received { get; } = new List<string>();

        public SambaPosServer(string dataFile, string prefix = DefaultPrefix)
        {
            Data = JObject.Parse(File.ReadAllText(dataFile));
            _listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Dispose() => _listener.Close();

        void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
                _listener.BeginGetContext(OnContext, null);
            }
            catch (Exception) { return; }

            int status = 200;
            string answer;
            try
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                lock (Data)
                {
                    if (context.Request.Url.AbsolutePath.EndsWith("/Token"))
                    {
                        answer = Token(body, ref status);
                    }
                    else if (!_tokens.Contains((context.Request.Headers["Authorization"] ?? "").Replace("Bearer ", "")))
                    {
                        status = 401;
                        answer = "{\"message\":\"Authorization has been denied for this request.\"}";
                    }
                    else
                    {
                        string query = (string)JObject.Parse(body)["query"];
                        Received.Add(query);
                        answer = Graphql(query).ToString(Formatting.None);
                    }
                }
            }
            catch (Exception ex)
            {
                status = 400;
                answer = new JObject { ["errors"] = new JArray(new JObject { ["message"] = ex.Message }) }.ToString(Formatting.None);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.KeepAlive = false;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        string Token(string body, ref int status)
        {
            var form = body.Split('&').Select(p => p.Split('=')).ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
            bool known = form.TryGetValue("grant_type", out string grant) && grant == "password" && Data["users"].Any(u =>
                (string)u["username"] == form["username"] && (string)u["password"] == form["password"] && (string)u["client_id"] == form["client_id"]);
            if (!known)
            {
                status = 400;
                return "{\"error\":\"invalid_grant\",\"error_description\":\"The user name or password is incorrect.\"}";
            }
            string token = Guid.NewGuid().ToString("N");
            _tokens.Add(token);
            return new JObject { ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = 3600 }.ToString(Formatting.None);
        }

        SambaPosTicket Terminal(GraphqlCall call) => _terminals[call.String("terminalId")];

        /// <summary>Runs each field of the query in turn; the answer holds data and any errors.</summary>
        JObject Graphql(string query)
        {
            var data = new JObject();
            var errors = new JArray();
            foreach (GraphqlCall call in GraphqlCall.Parse(query))
            {
                try { data[call.Alias ?? call.Operation] = Run(call); }
                catch (KeyNotFoundException ex)
                {
                    data[call.Alias ?? call.Operation] = null;
                    errors.Add(new JObject { ["message"] = ex.Message });
                }
            }
            var answer = new JObject { ["data"] = data };
            if (errors.Count > 0) { answer["errors"] = errors; }
            return answer;
        }

        JToken Run(GraphqlCall call)
        {
            JToken result;
            switch (call.Operation)
            {
                case "getGlobalSetting":
                    {
                        result = new JObject { ["name"] = call.String("name"), ["value"] = Data["globalSettings"][call.String("name")] };
                        break;
                    }
                case "registerTerminal":
                    {
                        string id = Guid.NewGuid().ToString("N");
                        _terminals[id] = new SambaPosTicket { Type = call.String("ticketType"), Department = call.String("department") };
                        result = id;
                        break;
                    }
                case "createTerminalTicket":
                    {
                        SambaPosTicket ticket = Terminal(call);
                        ticket.Id = Tickets.Count + 1;
                        ticket.Uid = Guid.NewGuid().ToString("N");
                        Tickets.Add(ticket);
                        result = new JObject { ["uid"] = ticket.Uid };
                        break;
                    }
                case "updateTerminalTicket":
                    {
                        SambaPosTicket ticket = Terminal(call);
                        ticket.Note = call.String("note");
                        foreach (JObject tag in call.Value("tags") ?? new JArray()) { ticket.Tags.Add(tag); }
                        foreach (JObject state in call.Value("states") ?? new JArray()) { ticket.States.Add(state); }
                        result = new JObject { ["id"] = ticket.Id };
                        break;
                    }
                case "addCalculationToTerminalTicket":
                    {
                        SambaPosTicket ticket = Terminal(call);
                        ticket.Calculations.Add(new JObject { ["name"] = call.String("calculationName"), ["amount"] = call.Value("amount") });
                        result = new JObject { ["id"] = ticket.Id };
                        break;
                    }
                case "addOrderToTerminalTicket":
                    {
                        SambaPosTicket ticket = Terminal(call);
                        ticket.Orders.Add(new JObject { ["uid"] = Guid.NewGuid().ToString("N"), ["name"] = call.String("productName"), ["portion"] = call.String("portion"), ["quantity"] = call.Value("quantity") });
                        result = new JObject { ["orders"] = new JArray(ticket.Orders.Select(o => new JObject { ["uid"] = o["uid"] })) };
                        break;
                    }
                case "updateOrderOfTerminalTicket":
                    {
                        JObject order = Terminal(call).Orders.Single(o => (string)o["uid"] == call.String("orderUid"));
                        order["price"] = call.Value("price");
                        order["tags"] = call.Value("orderTags");
                        result = new JObject { ["uid"] = order["uid"] };
                        break;
                    }
                case "changeEntityOfTerminalTicket":
                    {
                        SambaPosTicket ticket = Terminal(call);
                        ticket.Entities[call.String("type")] = call.String("name");
                        result = new JObject { ["uid"] = ticket.Uid };
                        break;
                    }
                case "payTerminalTicket":
                    {
                        SambaPosTicket ticket = Terminal(call);
                        ticket.Payments.Add(new JObject { ["paymentTypeName"] = call.String("paymentTypeName"), ["description"] = call.String("description"), ["amount"] = call.Value("amount") });
                        result = new JObject { ["ticketId"] = ticket.Id, ["amount"] = call.Value("amount"), ["remainingAmount"] = 0, ["errorMessage"] = null };
                        break;
                    }
                case "closeTerminalTicket":
                    {
                        SambaPosTicket ticket = Terminal(call);
                        ticket.Closed = true;
                        _terminals.Remove(call.String("terminalId"));
                        result = ticket.Id.ToString();
                        break;
                    }
                case "getEntities":
                    {
                        string search = call.String("search");
                        result = new JArray(Entities(call.String("type")).Where(e => search == null || ((string)e["name"]).Contains(search)));
                        break;
                    }
                case "addEntity":
                    {
                        JObject entity = (JObject)call.Value("entity");
                        JArray entities = Entities((string)entity["entityType"]);
                        var added = new JObject { ["id"] = (entities.Count + 1).ToString(), ["name"] = entity["name"], ["customData"] = entity["customData"] ?? new JArray() };
                        entities.Add(added);
                        result = new JObject { ["id"] = added["id"], ["name"] = added["name"] };
                        break;
                    }
                case "updateEntityCustomData":
                    {
                        JObject entity = Entities(call.String("entityTypeName")).Cast<JObject>().Single(e => (string)e["name"] == call.String("entityName"));
                        JArray customData = (JArray)entity["customData"];
                        customData.Where(d => (string)d["name"] == call.String("name")).ToList().ForEach(d => d.Remove());
                        customData.Add(new JObject { ["name"] = call.String("name"), ["value"] = call.String("value") });
                        result = new JObject { ["id"] = entity["id"] };
                        break;
                    }
                case "getMenu":
                    result = Data["menus"][call.String("name")];
                    break;
                case "getOrderTagGroups":
                    result = Data["orderTagGroups"][call.Value("productId").ToString()]?[call.String("portion") ?? ""] ?? new JArray();
                    break;
                case "postResetProductCacheMessage":
                case "postResetEntityCacheMessage":
                case "postResetCacheMessage":
                case "postTicketRefreshMessage":
                    result = new JObject { ["id"] = 1 };
                    break;
                default:
                    throw new InvalidOperationException("Unknown operation " + call.Operation);
            }
            return result;
        }

        JArray Entities(string type) => (JArray)Data["entities"][type] ?? throw new KeyNotFoundException($"Entity type '{type}' not found.");
    }

    /// <summary>
    /// One field of a query: its alias, operation and arguments, in the small part of GraphQL's
    /// syntax the queries use: strings, numbers, booleans, names, lists and objects.
    /// </summary>
    public class GraphqlCall
    {
        public string Alias;
        public string Operation;
        public List<KeyValuePair<string, JToken>> Arguments = new List<KeyValuePair<string, JToken>>();
        string _text;
        int _at;

        /// <summary>The query's top-level fields, in order.</summary>
        public static List<GraphqlCall> Parse(string query)
        {
            var calls = new List<GraphqlCall>();
            var call = new GraphqlCall { _text = query, _at = query.IndexOf('{') + 1 };
            while (call.Skip() != '}' && call.Peek() != '\0')
            {
                call = new GraphqlCall { _text = query, _at = call._at };
                call.Operation = call.Name();
                if (call.Skip() == ':')
                {
                    call._at++;
                    call.Alias = call.Operation;
                    call.Operation = call.Name();
                }
                if (call.Skip() == '(')
                {
                    call._at++;
                    while (call.Skip() != ')')
                    {
                        string key = call.Name();
                        if (call.Value(key) != null) { throw new FormatException($"There can be only one argument named \"{key}\"."); }
                        call.Expect(':');
                        call.Arguments.Add(new KeyValuePair<string, JToken>(key, call.ParseValue()));
                    }
                    call._at++;
                }
                // The selection set is passed over: the answer holds the whole result.
                if (call.Skip() == '{')
                {
                    int depth = 0;
                    do { depth += call._text[call._at] == '{' ? 1 : call._text[call._at] == '}' ? -1 : 0; call._at++; } while (depth > 0);
                }
                calls.Add(call);
            }
            return calls;
        }

        public JToken Value(string name) => Arguments.FirstOrDefault(a => a.Key == name).Value;
        public string String(string name) => (string)Value(name);

        char Peek() => _at < _text.Length ? _text[_at] : '\0';

        /// <summary>Skips blanks and commas; the next character.</summary>
        char Skip()
        {
            while (_at < _text.Length && (char.IsWhiteSpace(_text[_at]) || _text[_at] == ',')) { _at++; }
            return Peek();
        }

        void Expect(char c)
        {
            if (Skip() != c) { throw new FormatException($"'{c}' expected at {_at}"); }
            _at++;
        }

        string Name()
        {
            Skip();
            int start = _at;
            while (_at < _text.Length && (char.IsLetterOrDigit(_text[_at]) || _text[_at] == '_')) { _at++; }
            return _text.Substring(start, _at - start);
        }

        JToken ParseValue()
        {
            char c = Skip();
            if (c == '"')
            {
                var sb = new StringBuilder();
                for (_at++; _text[_at] != '"'; _at++)
                {
                    if (_text[_at] == '\\') { _at++; }
                    sb.Append(_text[_at]);
                }
                _at++;
                return sb.ToString();
            }
            if (c == '[')
            {
                _at++;
                var list = new JArray();
                while (Skip() != ']') { list.Add(ParseValue()); }
                _at++;
                return list;
            }
            if (c == '{')
            {
                _at++;
                var obj = new JObject();
                while (Skip() != '}')
                {
                    string key = Name();
                    Expect(':');
                    obj[key] = ParseValue();
                }
                _at++;
                return obj;
            }
            if (c == '-' || char.IsDigit(c))
            {
                int start = _at++;
                while (_at < _text.Length && (char.IsDigit(_text[_at]) || _text[_at] == '.')) { _at++; }
                return decimal.Parse(_text.Substring(start, _at - start), CultureInfo.InvariantCulture);
            }
            string word = Name();
            return word == "true" ? true : word == "false" ? false : word == "null" ? JValue.CreateNull() : (JToken)word;
        }
    }
}
