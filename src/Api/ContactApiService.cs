/*
 * Exposes contact endpoints of the API to callers that already hold a token. Each method fills a
 * request object or a query string and calls one of BaseService's token-taking helpers. It returns
 * only the data member of the reply envelope and throws with the endpoint path in the message when
 * no envelope came back, so callers never get an empty result for a failed call.
 */
using System;
using System.Net.Http;
using System.Net.Security;
using log4net;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using ValreVex.Model;

namespace ValreVex.Api
{
    class ContactApiService : BaseService
    {
        public ContactApiService(string host) : base(host)
        {
        }

        /// <summary>
        /// modifiedTimeFrom is sent as a string; BaseService.CYLEBEX_DATE_TIME_FORMAT gives the
        /// expected layout, e.g. "2000-01-31 13:05:09.250".
        /// </summary>
        public List<ContactInfo> getList(string token, int contactNumberGet, Boolean isDeletedSkip, String modifiedTimeFrom) 
        {
             CylebexGetContactInfosRequest request = new CylebexGetContactInfosRequest();
            request.contactNumberGet = contactNumberGet;
            request.isDeletedSkip = isDeletedSkip;
            request.modifiedTimeFrom = modifiedTimeFrom;
            // Post returns null on a failed status; that is reported as HttpRequestException.
            var response = Post<CylebexGetContactInfosRequest, CylebexListResponse<ContactInfo>>("customer/contact/get_list_from_time", token, request);
            return (response ?? throw new HttpRequestException("Http Failed: customer/contact/get_list_from_time")).data;
        }

        /// <summary>
        /// Same flow as getList, with accountGuid added to the filter. The request type is shared
        /// with getListByOwner.
        /// </summary>
        public List<ContactInfo> getListByAccountPrivate(string token, int contactNumberGet, Boolean isDeletedSkip, String modifiedTimeFrom, String accountGuid)
        {
            CylebexGetContactInfosByAccountRequest request = new CylebexGetContactInfosByAccountRequest();
            request.contactNumberGet = contactNumberGet;
            request.isDeletedSkip = isDeletedSkip;
            request.modifiedTimeFrom = modifiedTimeFrom;
            request.accountGuid = accountGuid;
            var response = Post<CylebexGetContactInfosByAccountRequest, CylebexListResponse<ContactInfo>>("customer/contact/get_list_from_time_by_account", token, request);
            return (response ?? throw new HttpRequestException("Http Failed: customer/contact/get_list_from_time_by_account")).data;
        }

        /// <summary>
        /// Body identical to getListByAccountPrivate except for the endpoint path, so accountGuid
        /// here is sent to the by-owner endpoint under the same field name.
        /// </summary>
        public List<ContactInfo> getListByOwner(string token, int contactNumberGet, Boolean isDeletedSkip, String modifiedTimeFrom, String accountGuid)
        {
            CylebexGetContactInfosByAccountRequest request = new CylebexGetContactInfosByAccountRequest();
            request.contactNumberGet = contactNumberGet;
            request.isDeletedSkip = isDeletedSkip;
            request.modifiedTimeFrom = modifiedTimeFrom;
            request.accountGuid = accountGuid;
            var response = Post<CylebexGetContactInfosByAccountRequest, CylebexListResponse<ContactInfo>>("customer/contact/get_list_from_time_by_owner", token, request);
            return (response ?? throw new HttpRequestException("Http Failed: customer/contact/get_list_from_time_by_owner")).data;
        }

        public CylebexContact getContactText(String token, String contactGuid)
        {
            // ParseQueryString on an empty string yields a collection whose ToString URL-encodes
            // values, so a guid "a b" becomes "contactGuid=a+b". A plain NameValueCollection would
            // print its type name instead.
            NameValueCollection queryStringCollection = HttpUtility.ParseQueryString(string.Empty);
            queryStringCollection["contactGuid"] = contactGuid;
            string queryString = "?" + queryStringCollection.ToString();
            // Posted with the token but a null input, so the body is the JSON text "null" and the
            // guid travels only in the query string.
            var response = Post < CylebexBaseResponse <CylebexContact>>("customer/contact/get_content" + queryString, token);
            return (response ?? throw new HttpRequestException("Http Failed: customer/contact/get_content")).data;
        }

        /// <summary>
        /// Uses the token Get overload, so the request carries no body and every parameter is in
        /// the query string.
        /// </summary>
        public String getContactImage(String token, String contactGuid, ContactImageType imageType)
        {
            NameValueCollection queryStringCollection = HttpUtility.ParseQueryString(string.Empty);
            queryStringCollection["contactGuid"] = contactGuid;
            // Enum ToString gives the member name, so FRONT is sent as "FRONT", not as its numeric
            // value 0.
            queryStringCollection["imageType"] = imageType.ToString();
            string queryString = "?" + queryStringCollection.ToString();
            // The image comes back as a Base64 string in data, null if the contact has no such image.
            var response = Get<CylebexBaseResponse<String>>("customer/contact/get_image_base64" + queryString, token);
            return (response ?? throw new HttpRequestException("Http Failed: customer/contact/get_image_base64")).data;
        }

    }
}
