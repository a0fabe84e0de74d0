// Stand-in for the enumerations of Structure, the catalogue's object model, which can't be had here.
// The numbers are the ones that the catalogue script (stubs/catalogue.sql) and its data use.
namespace Structure
{
    public static class StructureEnums
    {
        public enum ArticleStatus
        {
            Released = 0,
            Selector = 1
        }

        public enum NodeTypes
        {
            Article = 1,
            Geometry = 2,
            GeometryCombination = 3,
            LEO = 4,
            BasicFile = 5,
            Group = 6,
            DesignCategory = 7,
            Mounting = 8,
            Module = 9,
            Channel = 10
        }

        public enum NodeSubTypes
        {
            None = 0,
            Luminaire = 1,
            Lamp = 2,
            Equipment = 3,
            LightEmittingSurface = 4,
            Photometric = 5,
            PicProdServ = 10,
            PicText = 11,
            IesFile = 12,
            Group1 = 21, Group2, Group3, Group4, Group5, Group6, Group7, Group8, Group9, Group10,
            Group11, Group12, Group13, Group14, Group15, Group16, Group17, Group18, Group19, Group20,
            DCMounting = 51,
            DCMountingType = 52,
            DCAdjustability = 53,
            DCDesign = 54,
            DCProtection = 55,
            DCControlable = 56,
            DCLightDist = 57,
            Mounting = 61,
            MountingOptionals = 62,
            LightEmittingObject = 71,
            HybridModule = 72
        }

        public enum InfoTypes
        {
            BeschreibungsText = 1,
            Bezeichnung = 2,
            ArtikelNummer = 3,
            AusschreibungsText = 4,
            BestellNummer = 5,
            Sortierungsnummer = 6,
            InterneKennung = 7,
            ProgramGroupIdAndRights = 8,
            IpProtection = 9,
            ApplianceClass = 10,
            NominalVoltage = 11,
            LightSource = 12,
            EanNummer = 13,
            Lichtfarbe = 14,
            AdditionalText1 = 101, AdditionalText2, AdditionalText3, AdditionalText4, AdditionalText5,
            AdditionalText6, AdditionalText7, AdditionalText8, AdditionalText9, AdditionalText10,
            AdditionalText11, AdditionalText12, AdditionalText13, AdditionalText14, AdditionalText15,
            AdditionalText16, AdditionalText17, AdditionalText18, AdditionalText19, AdditionalText20
        }

        public enum FileCategories
        {
            Graphic = 1
        }
    }
}
