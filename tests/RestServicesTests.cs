/*
 * Checks that RestServices answers the query strings below with JSON that reads into the order,
 * contact and stock classes. Each test goes through Get, which opens a new RestServices, makes one
 * call and then disposes it. List turns an array response into RootOrderList items, and OrdersOn
 * builds on List to filter one requested date. Single-order queries are deserialized straight into
 * one object. Unknown orders and refused logins come out as HttpRequestException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using KF_BAL;
using KF_BAL.Myob;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// RestServices against the ERP stand-in (stubs/App.config points it there), with the query
    /// strings ProfileStickerOrders sends, read into the Myob classes it reads them into.
    /// </summary>
    public class RestServicesTests
    {
        /// <summary>
        /// Begins with "&amp;", so it must follow a query that already has its "?". The three
        /// Document fields it asks for are read back through custom.Document.
        /// </summary>
        const string DocumentCustom = "&$custom=Document.ContactID,Document.UsrACSDeliveryTime,Document.BranchID";

        static string Get(Func<RestServices, string> call)
        {
            // The constructor already logs in: the wrong-password test expects it to throw. So
            // every Get opens its own session.
            RestServices rest = new RestServices(Settings.AcumaticaBaseUrl, Settings.UserName, Settings.Password, Settings.Company, Settings.Branch, Settings.Locale);
            // The finally runs TDispose even when the call throws, as in the unknown-order test,
            // so a failed request does not leave the session open.
            try { return call(rest); }
            finally { rest.TDispose(); }
        }

        static List<RootOrderList> List(string query)
        {
            // The first argument is left empty. The whole path and filter go in the query.
            string json = Get(r => r.GetSalesOrderListByCustomer("", query));
            // The response must be a JSON array, or the cast throws. Each element is converted to
            // RootOrderList on its own.
            return ((JArray)JsonConvert.DeserializeObject(json)).Select(t => t.ToObject<RootOrderList>()).ToList();
        }

        static List<RootOrderList> OrdersOn(string day)
        {
            // The day goes into a datetimeoffset literal: "2026-12-14" gives RequestedOn eq
            // datetimeoffset'2026-12-14'.
            return List("?$filter=OrderType eq 'SO' and RequestedOn eq datetimeoffset'" + day + "' &$expand=ShipToAddress,ShipToContact" + DocumentCustom);
        }

        [Fact]
        public void OrderListOfADayHasItsOrdersWithBranches()
        {
            // Sorting by order number keeps the checks below independent of the order the service
            // returns them in.
            List<RootOrderList> orders = OrdersOn("2026-12-14").OrderBy(o => o.OrderNbr.value).ToList();
            // The three arrays line up by position: order 000101 belongs to branch QUAVIZA and
            // customer C00001.
            Assert.Equal(new[] { "000101", "000102" }, orders.Select(o => o.OrderNbr.value));
            Assert.Equal(new[] { "QUAVIZA", "LAVERTON" }, orders.Select(o => o.custom.Document.BranchID.value));
            Assert.Equal(new[] { "C00001", "C00002" }, orders.Select(o => o.CustomerID.value));
            // The date-only filter value comes back as midnight of that day.
            Assert.Equal(new DateTime(2026, 12, 14), orders[0].RequestedOn.value);
            Assert.Equal(214.5, orders[0].OrderTotal.value);
            Assert.Equal(6, orders[0].OrderedQty.value);
        }

        [Fact]
        public void OrderListOfADayWithoutOrdersIsEmpty()
        {
            // A day with no orders gives an empty array, not an error.
            Assert.Empty(OrdersOn("2026-12-16"));
        }

        [Fact]
        public void SearchByOrderNumberGivesThatOrderOnly()
        {
            // Same filter form as OrdersOn, but with a leading "/" before the "?".
            List<RootOrderList> orders = List("/?$filter=OrderNbr eq '000103'" + DocumentCustom);
            Assert.Equal("000103", Assert.Single(orders).OrderNbr.value);
            Assert.Equal(new DateTime(2026, 12, 15), orders[0].RequestedOn.value);
            // An order in a foreign currency: its rate and totals keep their fractions.
            Assert.Equal(1.086957, orders[0].ReciprocalRate.value);
            Assert.Equal(151.4, orders[0].VATExemptTotal.value);
            Assert.Equal(151.4, orders[0].PreAuthorizedAmount.value);
        }

        [Fact]
        public void OrderWithLinesKeepsPiecesAndLengthsPerLine()
        {
            // A path naming one order returns a single object, not an array, so it is read
            // directly into Root_OrderDetails.
            Root_OrderDetails order = JsonConvert.DeserializeObject<Root_OrderDetails>(Get(r => r.GetSalesOrderListByCustomer("",
                "SO/000101?$expand=Details&$custom=Details/Transactions.UsrACSNoOfPeices,Details/Transactions.UsrACSLength")));
            Assert.Equal("000101", order.OrderNbr.value);
            Assert.Equal(new[] { 1, 2, 3 }, order.Details.Select(d => d.LineNbr.value));
            Assert.Equal(new[] { "PROF-100", "PROF-150", "DELIVERY" }, order.Details.Select(d => d.InventoryID.value));
            Assert.Equal(new[] { 3.0, 2.0, 1.0 }, order.Details.Select(d => d.OrderQty.value));
            // Pieces and lengths are strings, unlike OrderQty. The DELIVERY line has neither, so
            // both read as null there.
            Assert.Equal(new[] { "3", "2", null }, order.Details.Select(d => d.custom.Transactions.UsrACSNoOfPeices.value));
            Assert.Equal(new[] { "2.4", "3.6", null }, order.Details.Select(d => d.custom.Transactions.UsrACSLength.value));
        }

        [Fact]
        public void OrderWithAddressHasShipToAddressAndBranch()
        {
            RootOrderSingle order = JsonConvert.DeserializeObject<RootOrderSingle>(Get(r => r.GetSalesOrderListByCustomer("",
                "/SO/000101?$expand=ShipToAddress" + DocumentCustom)));
            Assert.Equal("PO-7781", order.CustomerOrder.value);
            Assert.Equal("QUAVIZA", order.custom.Document.BranchID.value);
            // Read as a number here. The contact test reads the same id 100 as the string "100".
            Assert.Equal(100, order.custom.Document.ContactID.value);
            Assert.Equal("12 Harbour Rd", order.ShipToAddress.AddressLine1.value);
            Assert.Equal("Sampletown", order.ShipToAddress.City.value);
            Assert.Equal("3000", order.ShipToAddress.PostalCode.value);
        }

        [Fact]
        public void UnknownOrderNumberIsNotFound()
        {
            // The not-found error passes up through Get after TDispose has run.
            Assert.Throws<HttpRequestException>(() => Get(r => r.GetSalesOrderListByCustomer("", "/SO/000199?$expand=ShipToAddress" + DocumentCustom)));
        }

        [Fact]
        public void ContactIsReadByItsId()
        {
            // Takes the business account first and then the contact id.
            RootContactDetail contact = JsonConvert.DeserializeObject<RootContactDetail>(Get(r => r.GetContactByContactId("C00001", "100")));
            Assert.Equal("100", contact.ContactID.value);
            Assert.Equal("C00001", contact.BusinessAccount.value);
            Assert.Equal("Pat Site", contact.DisplayName.value);
        }

        [Fact]
        public void StockAndNonStockItemsAreReadByInventoryId()
        {
            RootStock stock = JsonConvert.DeserializeObject<RootStock>(Get(r => r.GetStockDetails("PROF-100")));
            // Non-stock items need their own call but read into the same RootStock class.
            RootStock nonStock = JsonConvert.DeserializeObject<RootStock>(Get(r => r.GetNonStockDetails("DELIVERY")));
            Assert.Equal("PROF-100", stock.InventoryID.value);
            Assert.Equal("Profile 100mm", stock.Description.value);
            Assert.Equal("DELIVERY", nonStock.InventoryID.value);
            Assert.Equal(50.0, nonStock.DefaultPrice.value);
        }

        [Fact]
        public void LoginWithAWrongPasswordIsRefused()
        {
            Assert.Throws<HttpRequestException>(() => new RestServices(Settings.AcumaticaBaseUrl, Settings.UserName, "wrong", Settings.Company, Settings.Branch, Settings.Locale));
        }
    }
}
