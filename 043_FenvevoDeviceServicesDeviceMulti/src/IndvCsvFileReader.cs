/*
 * Loads a comma-separated address book into personal contacts as soon as an instance is built, and
 * throws FileInvalidException if the file cannot be read or any row is malformed. The header row
 * decides the mapping. If all of Type, IndvID, DisplayName and Sharing are present, each value
 * goes to the property named by its heading; otherwise values map by column position.
 * GetNextColumn splits each row, handling double-quoted values and requiring every value to start
 * with an apostrophe. Errors latch in readError, so one bad value rejects the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
  internal class IndvCsvFileReader
  {
    private readonly string fileName;

    /// <summary>
    /// Set by any failure during reading and never cleared; ReadFile throws once it is set, so a
    /// constructed instance never reports true.
    /// </summary>
    private bool readError;
    /// <summary>
    /// Apostrophe that must prefix every value and is stripped from it.
    /// </summary>
    private const char Apos = (char)39;
    private const char Comm = ',';
    private const int COMPANY = 2;
    private const int DEPARTMENT = 3;
    private const int E_MAIL = 4;
    private const int FAX_NUMBER = 13;
    private const int FAX_PASSWORD = 15;
    private const int FAX_SUB_ADDRESS = 14;
    private const int FTP_HOST_NAME = 5;
    private const int FTP_LOGIN_USER_NAME = 7;
    private const int FTP_PASSWORD = 8;
    private const int FTP_PATH = 6;
    private const int INTERNET_FAX_ADDRESS = 16;
    private const int NAME = 0;
    private const char Quat = '"';    // escaping "
    private const int RECIPIENT = 1;
    private const int SMB_HOST_NAME = 9;
    private const int SMB_LOGIN_USER_NAME = 11;
    private const int SMB_PASSWORD = 12;
    private const int SMB_PATH = 10;
    private const int SUBNAME = 1;
    /// <summary>
    /// Parses immediately, so a failed read surfaces as an exception from the constructor.
    /// </summary>
    public IndvCsvFileReader(string fileName)
    {
      this.fileName = fileName;
      this.ReadFile();
    }

    private readonly List<IndvPersonalAddressValue> persons = new List<IndvPersonalAddressValue>();

    /// <summary>
    /// Returns a copy of the list, so callers cannot add or remove entries, though the contact
    /// objects are shared.
    /// </summary>
    public List<IndvPersonalAddressValue> Persons
    {
      get
      {
        return new List<IndvPersonalAddressValue>(this.persons);
      }
    }

    public bool WasReadError
    {
      get
      {
        return this.readError;
      }
    }

    /// <summary>
    /// True only when all four headings appear exactly, case included. The heading row is split on
    /// plain commas, without quote handling.
    /// </summary>
    private static bool checkColumns(ICollection<string> columns)
    {
      string[] items = new string[] { "Type", "IndvID", "DisplayName", "Sharing" };

      foreach (string item in items)
      {
        if (!columns.Contains(item))
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Headings not listed here, including Type, IndvID and Sharing, leave the contact unchanged.
    /// </summary>
    private static void SetPropertyValue(IndvPersonalAddressValue contact, string col, string value)
    {
      switch (col)
      {
        case "DisplayName":
        case "Name":
          contact.DisplayName = value;
          break;
        case "Recipient":
          contact.SendAddrName = value;
          break;
        case "Company":
          contact.SendCorpName = value;
          break;
        case "Department":
          contact.SendPostName = value;
          break;
        case "EMail":
        case "Email Address":
          contact.MailAddress = value;
          break;
        case "FTPHost Name":
          contact.FtpHostName = value;
          break;
        case "FTPPath":
          contact.FtpPath = value;
          break;
        case "FTPLogin user name":
          contact.FtpLoginName = value;
          break;
        case "FTPPassword":
          contact.FtpLoginPasswd = value;
          break;
        case "SMBHost Name":
          contact.SmbHostName = value;
          break;
        case "SMBPath":
          contact.SmbPath = value;
          break;
        case "SMBLogin user name":
          contact.SmbLoginName = value;
          break;
        case "SMBPassword":
          contact.SmbLoginPasswd = value;
          break;
        case "FAX No.":
          contact.FaxNumber = value;
          break;
        case "Sub Address":
          contact.FaxSubaddress = value;
          break;
        case "Password":
          contact.FaxPassword = value;
          break;
        case "Internet FAX Address":
          contact.InetFAXAddr = value;
          break;
      }
    }

    /// <summary>
    /// Cuts the next value off the front of line, moving line past its comma or setting it to null
    /// after the last value; a null or empty line returns null. For the text "'O""Neil",'x the
    /// value is O"Neil and 'x remains. A trailing comma ends the row without yielding an empty
    /// value.
    /// </summary>
    private string GetNextColumn(ref string line)
    {
      string str = null;

      if (string.IsNullOrEmpty(line))
      {
        line = null;
      }

      if (line != null)
      {
        bool isQuoted = line[0] == Quat;
        int comma = (isQuoted) ? 1 : 0;
        bool containsQuat = false;

        while (comma < line.Length)
        {
          // Outside quotes, or once the closing quote has been passed, a comma ends the value.
          if (containsQuat || !isQuoted)
          {
            if (line[comma] == Comm)
              break;
          }
          else
          {
            if (line[comma] == Quat)
            {
              comma++;
              if (comma >= line.Length)
              {
                break;
              }

              // A double quote not followed by another closes the value. The loop continues
              // without advancing, so this character is then tested as a comma.
              if (line[comma] != Quat)
              {
                containsQuat = true;
                continue;
              }
            }
          }

          comma++;
        }

        str = line.Substring(0, comma);
        comma++;

        if (comma < line.Length)
        {
          line = line.Substring(comma);
        }
        else
        {
          line = null;
        }

        // A lone quote character skips unquoting and then fails the apostrophe test below.
        if (isQuoted && str.Length >= 2)
        {
          if ((str[0] != Quat) || (str[str.Length - 1] != Quat))
          {
            this.readError = true;
          }
          else
          {
            str = str.Substring(1, str.Length - 2);
          }

          str = str.Replace(Quat.ToString() + Quat, Quat.ToString());
        }

        // An empty value, as between two adjacent commas, also fails this test and flags an error.
        if ((str.Length >= 1) && (str[0] == Apos))
        {
          str = str.Substring(1);
        }
        else
        {
          this.readError = true;
        }
      }

      return str;
    }

    /// <summary>
    /// Reads with the system default encoding. If the direct read fails, the file is copied to a
    /// temporary file and read from there, and it is rejected only if that also fails.
    /// </summary>
    private void ReadFile()
    {
      bool v3Format = false;

      string[] lines = null;

      try
      {
        lines = File.ReadAllLines(fileName, Encoding.Default);
      }
      catch (Exception)
      {
        try
        {
          string tempFileName = Path.GetTempFileName();
          File.Copy(fileName, tempFileName, true);
          lines = File.ReadAllLines(tempFileName, Encoding.Default);
        }
        catch (Exception e)
        {
          this.readError = true;
        }
      }

      if (readError)
      {
        throw new FileInvalidException();
      }

      try
      {
        if (lines.Length > 0)
        {
          string[] columnHeadings = lines[0].Split(new[] { Comm });

          // Unrecognised headings switch to positional mapping, which still needs at least four
          // headings.
          if (!checkColumns(new List<string>(columnHeadings)))
          {
            v3Format = true;

            int reqColumnIndx = 4;

            if (columnHeadings.Length < reqColumnIndx)
            {
              throw new Exception("Required columns missing.");
            }
          }

          // Row 0 is always treated as headings, even in positional mode.
          for (int lineIndx = 1; lineIndx < lines.Length; lineIndx++)
          {
            IndvPersonalAddressValue contact = new IndvPersonalAddressValue();
            string line = lines[lineIndx];

            if ((line != null) && (line.Trim().Length > 0))
            {
              int fieldIndx = 0;

              while (line != null)
              {
                // A row with more values than headings flags an error. The partly filled contact
                // is still added, but the file is rejected at the end.
                if (fieldIndx >= columnHeadings.Length)
                {
                  this.readError = true;
                  break;
                }

                string value = this.GetNextColumn(ref line);

                if (v3Format)
                  this.SetPropertyValue(contact, fieldIndx, value);
                else
                  SetPropertyValue(contact, columnHeadings[fieldIndx], value);

                fieldIndx++;
              }

              this.persons.Add(contact);
            }
          }
        }
      }
      catch (Exception)
      {
        // Any exception, including the missing-columns one, becomes a read error and then
        // FileInvalidException.
        this.readError = true;
      }

      if (this.readError)
      {
        throw new FileInvalidException();
      }
    }

    /// <summary>
    /// Positional mapping maps index 1 to the reading, whereas the heading Recipient maps to
    /// SendAddrName. Indices above 16 are ignored.
    /// </summary>
    private void SetPropertyValue(IndvPersonalAddressValue contact, int columnIndex, string value)
    {
      switch (columnIndex)
      {
        case 0:
          contact.DisplayName = value;
          break;
        case 1:
          contact.DisplayNameKana = value;
          break;
        case COMPANY:
          contact.SendCorpName = value;
          break;
        case DEPARTMENT:
          contact.SendPostName = value;
          break;
        case E_MAIL:
          contact.MailAddress = value;
          break;
        case FTP_HOST_NAME:
          contact.FtpHostName = value;
          break;
        case FTP_PATH:
          contact.FtpPath = value;
          break;
        case FTP_LOGIN_USER_NAME:
          contact.FtpLoginName = value;
          break;
        case FTP_PASSWORD:
          contact.FtpLoginPasswd = value;
          break;
        case SMB_HOST_NAME:
          contact.SmbHostName = value;
          break;
        case SMB_PATH:
          contact.SmbPath = value;
          break;
        case SMB_LOGIN_USER_NAME:
          contact.SmbLoginName = value;
          break;
        case SMB_PASSWORD:
          contact.SmbLoginPasswd = value;
          break;
        case FAX_NUMBER:
          contact.FaxNumber = value;
          break;
        case FAX_SUB_ADDRESS:
          contact.FaxSubaddress = value;
          break;
        case FAX_PASSWORD:
          contact.FaxPassword = value;
          break;
        case INTERNET_FAX_ADDRESS:
          contact.InetFAXAddr = value;
          break;
      }
    }
  }
}
