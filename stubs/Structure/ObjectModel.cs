// Stand-in for the object model of Structure, the maker's catalogue library, which can't be had here.
// Every object is built by DBA (DBA.cs) from the rows of the catalogue file (stubs/catalogue.sql),
// with only the members that SearchTableWorks calls.
using System;
using System.Collections.Generic;

namespace Structure
{
    /// <summary>
    /// A node as GetTopNodes and GetSubNodes list it.
    /// </summary>
    public class Node
    {
        public int Id { get; internal set; }

        public StructureEnums.NodeTypes Type { get; internal set; }

        public StructureEnums.NodeSubTypes SubType { get; internal set; }
    }

    /// <summary>
    /// A language dependent text: one ID with a text per language.
    /// </summary>
    public class LanguageDependentInformation
    {
        public int ID { get; internal set; }

        public int InformationTypeID { get; internal set; }

        public int DialDefined { get; internal set; }

        public Dictionary<int, string> Translations { get; internal set; }

        /// <summary>
        /// Gets the text in the language that the object was read in.
        /// </summary>
        public string Content { get; internal set; }

        /// <returns>The text in the language, or null where it has none.</returns>
        public string GetContent(int langId)
        {
            string content;
            return Translations.TryGetValue(langId, out content) ? content : null;
        }
    }

    public class Information
    {
        public int InformationTypeID { get; internal set; }

        public int DialDefined { get; internal set; }

        public string Content { get; internal set; }

        public double NumericContent { get; internal set; }
    }

    public class BasicObject
    {
        public int ID { get; internal set; }

        public int NodeType { get; internal set; }

        public int NodeSubType { get; internal set; }

        /// <summary>
        /// Gets the position of the object among the children of its parent.
        /// </summary>
        public int SortNo { get; internal set; }

        public LanguageDependentInformation Name { get; internal set; }

        public List<LanguageDependentInformation> LangDepInfos { get; internal set; }

        public List<Information> Infos { get; internal set; }

        public string GetName(int langId)
        {
            return (Name == null) ? null : Name.GetContent(langId);
        }

        internal string GetText(StructureEnums.InfoTypes infoType, int langId)
        {
            LanguageDependentInformation text = LangDepInfos.Find(info => info.InformationTypeID == (int)infoType);
            return (text == null) ? null : text.GetContent(langId);
        }

        internal string GetInfo(StructureEnums.InfoTypes infoType)
        {
            Information info = Infos.Find(item => item.InformationTypeID == (int)infoType);
            return (info == null) ? null : info.Content;
        }
    }

    public class BasicFilesObject : BasicObject
    {
        public List<File> Files { get; internal set; }

        internal File FindFile(StructureEnums.NodeSubTypes subType)
        {
            return Files.Find(file => file.NodeSubType == (int)subType);
        }
    }

    public class File : BasicObject
    {
        public int LanguageID { get; internal set; }

        public string InternalName { get; internal set; }

        public int FileCategory { get; internal set; }

        public string Checksum { get; internal set; }
    }

    public class NumberedObject
    {
        public int SortNo { get; internal set; }

        /// <summary>
        /// Gets the File or LanguageDependentInformation that the group holds.
        /// </summary>
        public object Content { get; internal set; }
    }

    public class Group : BasicFilesObject
    {
        public List<NumberedObject> ContentList { get; internal set; }

        public LanguageDependentInformation Description
        {
            get { return LangDepInfos.Find(info => info.InformationTypeID == (int)StructureEnums.InfoTypes.BeschreibungsText); }
        }
    }

    public class DesignCategory : BasicObject
    {
    }

    public class Mounting : BasicObject
    {
        public int MountingType { get; internal set; }

        public int DialDefined { get; internal set; }
    }

    public class MountingOptionals : BasicObject
    {
        public List<Mounting> Mountings { get; internal set; }
    }

    public class Geometry : BasicFilesObject
    {
    }

    public class PhotometricGeometry : Geometry
    {
    }

    public class LuminaireGeometry : Geometry
    {
        public int Color { get; internal set; }

        public double SizeX { get; internal set; }

        public double SizeY { get; internal set; }

        public double SizeZ { get; internal set; }
    }

    public class LightEmittingSurface : Geometry
    {
        public bool LampCanOverridePhotometry { get; internal set; }

        public File LDC
        {
            get { return FindFile(StructureEnums.NodeSubTypes.IesFile); }
        }
    }

    public class Equipment : Geometry
    {
        public int NoLamps { get; internal set; }

        public double TotalLoad { get; internal set; }

        public bool LampCanOverridePhotometry { get; internal set; }

        public File PhotometryFile
        {
            get { return FindFile(StructureEnums.NodeSubTypes.IesFile); }
        }
    }

    public class LampGeometry : Geometry
    {
        public LampData LampData { get; internal set; }

        public int LampTypeID { get; internal set; }

        public List<Group> Groups { get; internal set; }

        public File Picture
        {
            get { return FindFile(StructureEnums.NodeSubTypes.PicProdServ); }
        }

        public File PhotometryFile
        {
            get { return FindFile(StructureEnums.NodeSubTypes.IesFile); }
        }

        public string GetDescription(int langId)
        {
            return GetText(StructureEnums.InfoTypes.BeschreibungsText, langId);
        }

        public string GetLampColor(int langId)
        {
            return GetText(StructureEnums.InfoTypes.Lichtfarbe, langId);
        }

        public string GetEanGtin()
        {
            return GetInfo(StructureEnums.InfoTypes.EanNummer);
        }
    }

    /// <summary>
    /// The data of a lamp; as a LEO's lamp data it also holds the equipment, lamp and module in use.
    /// </summary>
    public class LampData : IComparable<LampData>
    {
        public int SortNo { get; internal set; }

        public Equipment Equip { get; internal set; }

        public LampGeometry Lamp { get; internal set; }

        public Module Module { get; internal set; }

        public bool IsAbsolutePhotometry { get; internal set; }

        public bool IsHidden { get; internal set; }

        public double Flux { get; internal set; }

        public double Power { get; internal set; }

        public double Efficacy { get; internal set; }

        public double ColorTemperature { get; internal set; }

        public double ColorIndex { get; internal set; }

        public double BeamAngle { get; internal set; }

        public double UtilityFrequency { get; internal set; }

        public double Voltage { get; internal set; }

        public double Length { get; internal set; }

        public double Width { get; internal set; }

        public double Height { get; internal set; }

        public double LifeTime { get; internal set; }

        public string ILCOS { get; internal set; }

        public string Zvei { get; internal set; }

        public string Manufacturer { get; internal set; }

        public string EnergyLabel { get; internal set; }

        public string SocketType { get; internal set; }

        public string IntegratedBallast { get; internal set; }

        public string RequiredBallast { get; internal set; }

        public int CompareTo(LampData other)
        {
            return SortNo.CompareTo(other.SortNo);
        }
    }

    public class Channel : BasicObject
    {
        public List<Geometry> Geometries { get; internal set; }
    }

    public class Module : BasicObject
    {
        public List<Geometry> Geometries { get; internal set; }

        public List<Channel> Channels { get; internal set; }
    }

    public class LEO : BasicObject
    {
        public LightEmittingSurface LightEmittingSurface { get; internal set; }

        public LampData LampData { get; internal set; }

        public List<LampData> LampDataOptionals { get; internal set; }
    }

    /// <summary>
    /// A luminaire geometry of an article with its LEOs.
    /// </summary>
    public class DataItem
    {
        public LuminaireGeometry Geo { get; internal set; }

        public List<LEO> LEOList { get; internal set; }
    }

    public class Article : BasicFilesObject
    {
        internal DBA Dba { get; set; }

        public int ArticleInfoID { get; internal set; }

        public string InternalIdentifier { get; internal set; }

        public int ProductTypeID { get; internal set; }

        public List<DesignCategory> DesignCategories { get; internal set; }

        public List<Group> Groups { get; internal set; }

        public Mounting MountingNode { get; internal set; }

        public MountingOptionals MountingOptionalsNode { get; internal set; }

        public File Picture
        {
            get { return FindFile(StructureEnums.NodeSubTypes.PicProdServ); }
        }

        public string Ean
        {
            get { return GetInfo(StructureEnums.InfoTypes.EanNummer); }
        }

        public string GetNumber(int langId)
        {
            return GetText(StructureEnums.InfoTypes.ArtikelNummer, langId);
        }

        public string GetDescription(int langId)
        {
            return GetText(StructureEnums.InfoTypes.BeschreibungsText, langId);
        }

        public string GetAdvertisementText(int langId)
        {
            return GetText(StructureEnums.InfoTypes.AusschreibungsText, langId);
        }

        /// <summary>
        /// Gets the equipments anywhere below the article.
        /// </summary>
        public List<Equipment> GetEquipments()
        {
            return Dba.SearchNodes(ID, StructureEnums.NodeSubTypes.Equipment)
                .ConvertAll(id => Dba.GetEquipmentGeometry(id, 0, false));
        }

        /// <summary>
        /// Gets the lamps anywhere below the article.
        /// </summary>
        public List<LampGeometry> GetLamps()
        {
            return Dba.SearchLampNodes(ID, false).ConvertAll(id => Dba.GetLampUsingFileCache(id, 0, false));
        }
    }
}
