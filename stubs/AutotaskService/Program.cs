// Stand-in for the Autotask web service (SOAP, API v1.6), which cannot be reached here. It answers,
// on a loopback address, the two operations the Manager's Autotask tab makes: query of Account
// entities and GetFieldInfo of Ticket (the QueueID pick list), from the accounts and queues it is
// started with. A query's conditions are applied to the accounts; it knows only the one the Manager
// sends (id greaterthan a number), and names any other in an ATWSError. It accepts the one user it is
// started with; other credentials get 401 and its text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

public sealed class AutotaskServiceStandIn : LoopbackServer
{
    private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    private static readonly XNamespace Atws = "http://autotask.net/ATWS/v1_6/";
    private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

    private readonly string authorization;
    private readonly string[][] accounts;
    private readonly string[][] queues;

    /// <summary>
    /// Accounts and queues are given as "id:name,id:name".
    /// </summary>
    public AutotaskServiceStandIn(string prefix, string user, string password, string accounts, string queues)
    {
        authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
        this.accounts = accounts.Split(',').Select(a => a.Split(':')).ToArray();
        this.queues = queues.Split(',').Select(q => q.Split(':')).ToArray();
        Start(prefix);
    }

    /// <summary>
    /// AutotaskService.exe prefix user password accounts queues
    /// </summary>
    public static void Main(string[] args)
    {
        new AutotaskServiceStandIn(args[0], args[1], args[2], args[3], args[4]);
        Console.WriteLine("Autotask web service stand-in at " + args[0] + " for user " + args[1]);
        Thread.Sleep(Timeout.Infinite);
    }

    protected override byte[] Answer(HttpListenerContext context)
    {
        if (context.Request.Headers["Authorization"] != authorization)
        {
            context.Response.StatusCode = 401;
            return Encoding.UTF8.GetBytes("Invalid user name or password.");
        }

        XElement operation = XElement.Load(context.Request.InputStream).Element(Soap + "Body").Elements().First();
        context.Response.ContentType = "text/xml; charset=utf-8";
        return Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
            new XElement(Soap + "Body", new XElement(Atws + (operation.Name.LocalName + "Response"),
                new XElement(Atws + (operation.Name.LocalName + "Result"), Answer(operation))))).ToString());
    }

    private object Answer(XElement operation)
    {
        if (operation.Name == Atws + "query")
        {
            XElement queryXml = XElement.Parse((string)operation.Element(Atws + "sXML"));
            if ((string)queryXml.Element("entity") == "Account")
            {
                IEnumerable<string[]> found = accounts;
                foreach (XElement condition in queryXml.Elements("query").Elements())
                {
                    XElement expression = condition.Element("expression");
                    long limit;
                    if (condition.Name != "field" || condition.Nodes().OfType<XText>().FirstOrDefault()?.Value.Trim() != "id" || expression == null
                        || (string)expression.Attribute("op") != "greaterthan" || !long.TryParse(expression.Value, out limit))
                        return Error("Unsupported query condition: " + condition.ToString(SaveOptions.DisableFormatting));
                    found = found.Where(a => long.Parse(a[0]) > limit);
                }

                return new object[]
                {
                    new XElement(Atws + "ReturnCode", 1),
                    new XElement(Atws + "EntityResults", found.Select(a =>
                        new XElement(Atws + "Entity", new XAttribute(Xsi + "type", "Account"),
                            new XElement(Atws + "id", a[0]), new XElement(Atws + "AccountName", a[1])))),
                };
            }
        }
        else if (operation.Name == Atws + "GetFieldInfo" && (string)operation.Element(Atws + "psObjectType") == "Ticket")
        {
            return new XElement(Atws + "Field",
                new XElement(Atws + "Name", "QueueID"),
                new XElement(Atws + "IsPickList", true),
                new XElement(Atws + "PicklistValues", queues.Select(q =>
                    new XElement(Atws + "PickListValue", new XElement(Atws + "Value", q[0]), new XElement(Atws + "Label", q[1])))));
        }

        return Error("Unsupported request: " + operation.Name.LocalName);
    }

    private static object[] Error(string message)
    {
        return new object[]
        {
            new XElement(Atws + "ReturnCode", -1),
            new XElement(Atws + "Errors", new XElement(Atws + "ATWSError", new XElement(Atws + "Message", message))),
        };
    }
}
