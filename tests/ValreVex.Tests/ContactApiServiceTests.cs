/*
 * Starts ContactServer once on the data file and checks each ContactApiService call, and Program's
 * menu flow, against it. Expected GUID orders follow from the data and from the server's steps:
 * scope, then the inclusive time bound and deleted filter, oldest first, then the count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Stubs;
using ValreVex.Api;
using ValreVex.Model;
using Xunit;

namespace ValreVex.Tests
{
    /// <summary>
    /// Runs the contact jobs through ContactApiService against the stand-in server on the sample
    /// data in stubs/contacts.json.
    /// </summary>
    public class ContactApiServiceTests
    {
        const string Token = "secret";
        const string From = "2026-01-01 00:00:00.000";
        const string OwnerA = "a0000000-0000-4000-8000-00000000000a";
        const string C1 = "c0000000-0000-4000-8000-000000000001";
        const string C2 = "c0000000-0000-4000-8000-000000000002";
        const string C3 = "c0000000-0000-4000-8000-000000000003";
        const string C4 = "c0000000-0000-4000-8000-000000000004";

        /// <summary>
        /// Port 0 lets the OS pick a free port, and Urls.First() reads the bound address after
        /// Start. The static field starts one server for all tests, while xUnit builds a new
        /// instance, and _service, per test.
        /// </summary>
        static readonly string Host = ContactServer.Start("contacts.json", Token, "http://127.0.0.1:0").Urls.First();

        readonly ContactApiService _service = new ContactApiService(Host);

        static string[] Guids(List<ContactInfo> contacts)
        {
            return contacts.Select(c => c.contactGuid).ToArray();
        }

        [Fact]
        public void GetListTakesContactsFromTheTimeOldestFirst()
        {
            // C2's modifiedTime equals this from value, so its presence shows the bound is
            // inclusive.
            Assert.Equal(new[] { C2, C4 }, Guids(_service.getList(Token, 10, true, "2026-02-15 14:30:00.250")));

            // Without skipping, the deleted C3 falls between C2 and C4, and a count of 2 drops C4.
            var firstTwo = _service.getList(Token, 2, false, "2026-02-15 14:30:00.250");
            Assert.Equal(new[] { C2, C3 }, Guids(firstTwo));
            Assert.Equal("2026-03-20 18:45:10.500", firstTwo[1].modifiedTime);
            Assert.True(firstTwo[1].isDeleted);
        }

        [Fact]
        public void GetListByAccountPrivateKeepsTheAccountsPrivateContacts()
        {
            // C2 is OwnerA's but absent here, unlike the owner list, so it is not private; deleted
            // C3 stays because skipping is off.
            Assert.Equal(new[] { C1, C3 }, Guids(_service.getListByAccountPrivate(Token, 10, false, From, OwnerA)));
        }

        [Fact]
        public void GetListByOwnerKeepsTheOwnersContacts()
        {
            Assert.Equal(new[] { C1, C2, C3 }, Guids(_service.getListByOwner(Token, 10, false, From, OwnerA)));
        }

        [Fact]
        public void GetContactTextReadsTheContact()
        {
            var contact = _service.getContactText(Token, C1);
            Assert.Equal(C1, contact.contactGuid);
            Assert.Equal("Ada Lin", contact.displayName);
            Assert.Equal("Northwind", contact.company);
        }

        [Fact]
        public void GetContactImageReturnsTheStoredBase64OrNull()
        {
            Assert.Equal("iVBORw0KGgo=", _service.getContactImage(Token, C1, ContactImageType.REAR));
            // A type missing from the contact's images gives data null, which the call passes on.
            Assert.Null(_service.getContactImage(Token, C1, ContactImageType.LOGO));
        }

        [Fact]
        public void AWrongTokenThrowsOnPostAndGet()
        {
            // ContactServer's middleware answers 401 to any other token before routing, on POST
            // and GET alike.
            Assert.Throws<HttpRequestException>(() => _service.getList("wrong", 10, false, From));
            Assert.Throws<HttpRequestException>(() => _service.getListByAccountPrivate("wrong", 10, false, From, OwnerA));
            Assert.Throws<HttpRequestException>(() => _service.getListByOwner("wrong", 10, false, From, OwnerA));
            Assert.Throws<HttpRequestException>(() => _service.getContactText("wrong", C1));
            Assert.Throws<HttpRequestException>(() => _service.getContactImage("wrong", C1, ContactImageType.FRONT));
        }

        [Fact]
        public void TheProgramListsTheExamplesAndRunsTheTypedOne()
        {
            var output = new StringWriter();
            var console = Console.Out;
            // Picks 3, the owner list, then answers 10, y, the from time and the account; the last
            // blank line, read at the next menu, ends Main.
            Console.SetIn(new StringReader("3\n10\ny\n" + From + "\n" + OwnerA + "\n\n"));
            Console.SetOut(output);
            try
            {
                Program.Main(new[] { Host, Token });
            }
            finally
            {
                Console.SetOut(console);
            }
            var text = output.ToString();
            Assert.Contains("3. List an owner's contacts modified from a time (getListByOwner)", text);
            Assert.Contains(C1 + " 2026-01-10 09:00:00.000", text);
            Assert.Contains(C2 + " 2026-02-15 14:30:00.250", text);
            Assert.DoesNotContain(C3, text);
        }
    }
}
