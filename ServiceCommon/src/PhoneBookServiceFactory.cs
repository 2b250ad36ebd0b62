/*
 * Hands out one shared PhoneBookServiceImpl, created on the first getInstance call and returned
 * again by every later call.
 */
using CommonDTO;
using System.Xml.Serialization;
using log4net;
using CSDictionary;

namespace ServiceCommon
{
    public class PhoneBookServiceFactory
    {
        private static PhoneBookServiceImpl instance;

        public static IPhoneBookService getInstance()
        {
            if (instance == null)
            {
                instance = new PhoneBookServiceImpl();
            }
            return instance;
        }
    }
}
