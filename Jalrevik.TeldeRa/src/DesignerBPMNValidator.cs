/*
 * Checks names against a whitelist character-class regex, and strips any character outside it,
 * with the example "A#b" becoming "Ab".
 */
using System;
using System.Text;
using Microsoft.VisualStudio.Modeling.Validation;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using Microsoft.VisualStudio.Modeling;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Resources;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
    public class DesignerBPMNValidator
    {
        /// <summary>
        /// Each one-character class holds ASCII letters, digits, the listed accented letters, '-',
        /// '_', '+', '.', whitespace, '(', ')' and '|'.
        /// </summary>
        private const String REGEX_NAME = @"^[a-zA-Z0-9|á|é|í|ó|ú|ñ|Ñ|\-|_|+|.|\s|(|)]+$";

        public static Boolean IsValidName(string pszNombre)
        {
            // Null or empty names count as valid, and surrounding whitespace is trimmed before
            // matching.
            if (!string.IsNullOrEmpty(pszNombre) && !Regex.IsMatch(pszNombre.Trim(), REGEX_NAME))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static string ReplaceValidName(string pszNombre)
        {
            if (!IsValidName(pszNombre))
            {
                StringBuilder validName = new StringBuilder();
                // Here pszNombre is non-null, since IsValidName rejects only non-empty names; each
                // character is matched alone.
                for (int i = 0; i < pszNombre.Length; i++)
                {
                    char cLetra = pszNombre[i];

                    if (Regex.IsMatch(cLetra.ToString(), REGEX_NAME))
                    {
                        validName.Append(pszNombre[i].ToString());
                    }
                }
                return validName.ToString();
            }
            return pszNombre;
        }
    }
}
