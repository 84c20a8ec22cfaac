/*
 * Saves and restores the three groups' counters and every citizen to an XML file under the
 * SaveGame folder. Save writes the nine counters as elements and each citizen as a Citizen element
 * with attributes. Load reads the same names back and rebuilds Citizens.CitizensList. It then
 * recounts the hobby and addiction totals from the loaded citizens, because the file does not
 * store them.
 */
using System;
using System.IO;
using System.Xml;

namespace CityWithDifficulty.Systems
{
    public class Mensiny
    {
        /// <summary>
        /// Nine counters, three per group, each written to and read from the file under its own
        /// field name.
        /// </summary>
        public static int VozickariPopulacia, CudzinciPopulacia, RomoviaPopulacia;
        public static int VozickariSpokojnost, CudzinciSpokojnost, RomoviaSpokojnost;
        public static int VozickariMuzi, CudzinciMuzi, RomoviaMuzi;

        public Mensiny()
        {
        }

        public void Save()
        {
            // The path is relative to the working folder, which is created if it is absent.
            if (Directory.Exists("SaveGame") == false)
            {
                Directory.CreateDirectory("SaveGame");
            }
            // A null encoding makes the writer use its UTF-8 default.
            XmlTextWriter textWritter = new XmlTextWriter("SaveGame/Mensiny.xml", null);
            textWritter.WriteStartDocument(false);
            textWritter.WriteStartElement("Mensiny");

            textWritter.WriteElementString("VozickariPopulacia", "" + VozickariPopulacia);
            textWritter.WriteElementString("CudzinciPopulacia", "" + CudzinciPopulacia);
            textWritter.WriteElementString("RomoviaPopulacia", "" + RomoviaPopulacia);
            textWritter.WriteElementString("VozickariSpokojnost", "" + VozickariSpokojnost);
            textWritter.WriteElementString("CudzinciSpokojnost", "" + CudzinciSpokojnost);
            textWritter.WriteElementString("RomoviaSpokojnost", "" + RomoviaSpokojnost);
            textWritter.WriteElementString("VozickariMuzi", "" + VozickariMuzi);
            textWritter.WriteElementString("CudzinciMuzi", "" + CudzinciMuzi);
            textWritter.WriteElementString("RomoviaMuzi", "" + RomoviaMuzi);

            foreach (Citizens.Citizen citizen in Citizens.CitizensList)
            {
                textWritter.WriteStartElement("Citizen");
                textWritter.WriteAttributeString("Mensina", "" + citizen.Mensina);
                // Sex is stored as 1 for true and 0 for false; Load turns "1" back into true and
                // anything else into false.
                textWritter.WriteAttributeString("Sex", citizen.Sex ? "1" : "0");
                textWritter.WriteAttributeString("Zavislost", "" + citizen.Zavislost);
                textWritter.WriteAttributeString("Vzdelanie", "" + citizen.Vzdelanie);
                textWritter.WriteAttributeString("Konicek", "" + citizen.Konicek);
                textWritter.WriteAttributeString("Spokojnost", "" + citizen.Spokojnost);
                textWritter.WriteEndElement();
            }

            textWritter.WriteEndElement();
            // WriteEndDocument closes any open elements, and Close then releases the file.
            textWritter.WriteEndDocument();
            textWritter.Flush();
            textWritter.Close();
        }

        public void Load()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            doc.XmlResolver = null;
            doc.Load("SaveGame/Mensiny.xml");

            // Each counter element must exist, because [0] is taken directly; a value that does
            // not parse sets the counter to 0.
            Int32.TryParse(doc.GetElementsByTagName("VozickariPopulacia")[0].InnerText, out VozickariPopulacia);
            Int32.TryParse(doc.GetElementsByTagName("CudzinciPopulacia")[0].InnerText, out CudzinciPopulacia);
            Int32.TryParse(doc.GetElementsByTagName("RomoviaPopulacia")[0].InnerText, out RomoviaPopulacia);
            Int32.TryParse(doc.GetElementsByTagName("VozickariSpokojnost")[0].InnerText, out VozickariSpokojnost);
            Int32.TryParse(doc.GetElementsByTagName("CudzinciSpokojnost")[0].InnerText, out CudzinciSpokojnost);
            Int32.TryParse(doc.GetElementsByTagName("RomoviaSpokojnost")[0].InnerText, out RomoviaSpokojnost);
            Int32.TryParse(doc.GetElementsByTagName("VozickariMuzi")[0].InnerText, out VozickariMuzi);
            Int32.TryParse(doc.GetElementsByTagName("CudzinciMuzi")[0].InnerText, out CudzinciMuzi);
            Int32.TryParse(doc.GetElementsByTagName("RomoviaMuzi")[0].InnerText, out RomoviaMuzi);

            //Obcania sa vytvoria znova, bez druheho zapocitania do mensin
            Citizens.LoadingFromSave = true;
            // The list is cleared first, so loading replaces the citizens instead of adding to
            // them.
            Citizens.CitizensList.Clear();
            foreach (XmlElement c in doc.GetElementsByTagName("Citizen"))
            {
                // Attributes are parsed with Int32.Parse, so a missing or non-numeric one throws
                // an exception instead of defaulting.
                Citizens.Citizen citizen = new Citizens.Citizen(c.GetAttribute("Sex") == "1", Int32.Parse(c.GetAttribute("Mensina")), Int32.Parse(c.GetAttribute("Spokojnost")));
                citizen.Zavislost = Int32.Parse(c.GetAttribute("Zavislost"));
                citizen.Vzdelanie = Int32.Parse(c.GetAttribute("Vzdelanie"));
                citizen.Konicek = Int32.Parse(c.GetAttribute("Konicek"));
                Citizens.CitizensList.Add(citizen);
            }
            Citizens.LoadingFromSave = false;

            //Zaluby a zavislosti podla nacitanych obcanov
            Citizens.Sportovci = 0; Citizens.ITckari = 0; Citizens.Psickari = 0;
            Citizens.Drogisti = 0; Citizens.Alkoholisti = 0; Citizens.Cigaretisti = 0;
            // Values 1 to 3 of Konicek and Zavislost each map to one counter; 0 or any other value
            // is not counted.
            foreach (Citizens.Citizen citizen in Citizens.CitizensList)
            {
                if (citizen.Konicek == 1) { Citizens.Sportovci++; }
                if (citizen.Konicek == 2) { Citizens.ITckari++; }
                if (citizen.Konicek == 3) { Citizens.Psickari++; }
                if (citizen.Zavislost == 1) { Citizens.Drogisti++; }
                if (citizen.Zavislost == 2) { Citizens.Alkoholisti++; }
                if (citizen.Zavislost == 3) { Citizens.Cigaretisti++; }
            }
        }
    }
}
