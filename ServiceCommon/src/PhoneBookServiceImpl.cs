/*
 * Holds one phone-book DTO, loaded from an XML file by ReadConfig and handed out by
 * getPhoneBookDTO. It also maps each column enum value to display text through the shared
 * Wordbook. Until ReadConfig succeeds, getPhoneBookDTO returns the empty DTO created along with
 * the object.
 */
using System;
using CommonDTO;
using System.Xml.Serialization;
using System.IO;
using log4net;
using CSDictionary;

namespace ServiceCommon
{
    /// <summary>
    /// Die Spaltennamen als Enums
    /// </summary>
    public enum ColumnNames{Name,Address,Zip,City,PhoneNumber,CodeNumber,Description,Email};

    public interface IPhoneBookService {
        PhoneBookDTO getPhoneBookDTO();
        void setPhoneBookDTO(PhoneBookDTO phoneBookDTO);
        void ReadConfig(String path);
        String GetColumnName(ColumnNames eColumnName);
    };

    public class PhoneBookServiceImpl  : IPhoneBookService
    {
        private PhoneBookDTO phoneBookDTO = new PhoneBookDTO();
        private static ILog log = LogManager.GetLogger(typeof(PhoneBookServiceImpl));
        Wordbook book = Wordbook.getInstance();

        #region IPhoneBookService Members

        public PhoneBookDTO getPhoneBookDTO()
        {
            return phoneBookDTO;
        }

        public void setPhoneBookDTO(PhoneBookDTO phoneBookDTO)
        {
           
        }

        #endregion



        public void ReadConfig(string path)
        {
            // The reader is opened outside the try, so a missing or unreadable file throws to the
            // caller instead of being logged.
            TextReader tr = new StreamReader(path);
            try
            {
                XmlSerializer xml = new XmlSerializer(typeof(PhoneBookDTO));
                // If deserialization fails, this assignment never happens, so the previously held
                // DTO and its Path stay in place and the error is only logged.
                phoneBookDTO = (PhoneBookDTO)xml.Deserialize(tr);
                phoneBookDTO.Path = path;
            }
            catch (Exception ex)
            {
                log.Error("ReadConfig:" + path, ex);
            }
            finally
            {
                tr.Close();
            }
        }

        #region IPhoneBookService Members

        public string GetColumnName(ColumnNames eColumnName)
        {
            switch (eColumnName)
            {
                case ColumnNames.Name: return book.GetDictionaryText("Name");
                case ColumnNames.Address: return book.GetDictionaryText("Adresse");
                case ColumnNames.Zip: return book.GetDictionaryText("Postleitzahl");
                case ColumnNames.City: return book.GetDictionaryText("Stadt");
                case ColumnNames.PhoneNumber: return book.GetDictionaryText("Telefonnummer");
                case ColumnNames.CodeNumber: return book.GetDictionaryText("Codenummer");
                case ColumnNames.Description: return book.GetDictionaryText("Beschreibung");
                case ColumnNames.Email: return book.GetDictionaryText("E-Mail");
            }
            // Reached only for a value outside the declared enum members, such as a cast integer
            // like (ColumnNames)42; every named member returns from its own case.
            return "unknown";
        }

        #endregion
    }
}
