/*
 * Asks for a contact GUID and image type, fetches the image as base64 text, and when it is not
 * null decodes it and writes the bytes to a file in the working directory.
 */
using System;
using System.IO;
using ValreVex.Api;
using ValreVex.Model;

namespace ValreVex.Example
{
    internal class GetContactImageExample : ContactExample
    {
        public GetContactImageExample(ContactApiService service, string token) : base(service, token)
        {
        }

        public override string Brief()
        {
            return "Save a contact's image (getContactImage)";
        }

        public override void RunIt()
        {
            var contactGuid = Ask("Contact GUID");
            // Enum.Parse is case-sensitive here, so front throws.
            var imageType = Enum.Parse<ContactImageType>(Ask("Image type (FRONT, REAR or LOGO)"));
            var image = _service.getContactImage(_token, contactGuid, imageType);
            if (image == null)
            {
                Console.WriteLine("No " + imageType + " image.");
                return;
            }
            // No extension: GUID abc with REAR gives abc_REAR.
            var fileName = contactGuid + "_" + imageType;
            File.WriteAllBytes(fileName, Convert.FromBase64String(image));
            Console.WriteLine(fileName);
        }
    }
}
