// Stand-in for DBA, the reader of the maker's catalogue library Structure, which can't be had here.
// It reads the catalogue from the same SQLite file as the database stand-in (schema: stubs/catalogue.sql)
// through SQL and builds every object from its rows. It keeps no cache: the cache settings are held
// and the useCache flags taken, both unused.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Mono.Data.Sqlite;

namespace Structure
{
    public class DBA
    {
        public enum CacheStrategy
        {
            ConnectionIndependent
        }

        private readonly SqliteConnection _connection;

        public DBA(string path)
        {
            _connection = new SqliteConnection(string.Format("Data Source={0}", path));
        }

        #region cache settings
        public static long FileCacheLimit { get; set; }

        public bool UseCatalogueCache { get; set; }

        public CacheStrategy ArticleCacheStrategy { get; set; }

        public CacheStrategy ItemCacheStrategy { get; set; }

        public long ItemCacheLimit { get; set; }

        public long ArticleCacheLimit { get; set; }
        #endregion

        public void OpenDBConnection()
        {
            _connection.Open();
        }

        public void CloseDBConnection()
        {
            _connection.Close();
        }

        #region lists
        /// <summary>
        /// Gets the articles (column ArticleNodeID) whose status is not the given one.
        /// </summary>
        public DataTable GetLuminaireTableWithoutStatus(StructureEnums.ArticleStatus status, bool useCache)
        {
            return Query("SELECT NodeID AS ArticleNodeID FROM Article WHERE Status <> @p0 ORDER BY NodeID", (int)status);
        }

        /// <summary>
        /// Gets every lamp of the catalogue (column ID).
        /// </summary>
        public DataTable GetLampList(int langId, bool useCache, bool useFileCache)
        {
            return Query("SELECT ID FROM Node WHERE NodeType = @p0 AND NodeSubType = @p1 ORDER BY ID",
                (int)StructureEnums.NodeTypes.Geometry, (int)StructureEnums.NodeSubTypes.Lamp);
        }

        /// <summary>
        /// Gets the ids of the lamps anywhere below the node.
        /// </summary>
        public List<int> SearchLampNodes(int nodeId, bool useCache)
        {
            return SearchNodes(nodeId, StructureEnums.NodeSubTypes.Lamp);
        }

        internal List<int> SearchNodes(int nodeId, StructureEnums.NodeSubTypes geometrySubType)
        {
            return Ids(Query(
                "WITH RECURSIVE Below(ID) AS (SELECT ChildID FROM NodeRelation WHERE ParentID = @p0 "
                + "UNION SELECT r.ChildID FROM NodeRelation r JOIN Below b ON r.ParentID = b.ID) "
                + "SELECT n.ID FROM Node n JOIN Below b ON n.ID = b.ID WHERE n.NodeType = @p1 AND n.NodeSubType = @p2 ORDER BY n.ID",
                nodeId, (int)StructureEnums.NodeTypes.Geometry, (int)geometrySubType));
        }

        public List<Node> GetTopNodes(int nodeId, bool useCache)
        {
            return Nodes("SELECT n.ID, n.NodeType, n.NodeSubType FROM Node n JOIN NodeRelation r ON n.ID = r.ParentID WHERE r.ChildID = @p0 ORDER BY r.SortNo, n.ID", nodeId);
        }

        public List<Node> GetSubNodes(int nodeId, bool useCache)
        {
            return Nodes("SELECT n.ID, n.NodeType, n.NodeSubType FROM Node n JOIN NodeRelation r ON n.ID = r.ChildID WHERE r.ParentID = @p0 ORDER BY r.SortNo, n.ID", nodeId);
        }

        public object GetMountingTypeName(int mountingType, int dialDefined, int langId, bool useCache)
        {
            return Scalar("SELECT Name FROM MountingType WHERE ID = @p0 AND DialDefined = @p1 AND LanguageID = @p2", mountingType, dialDefined, langId);
        }
        #endregion

        #region objects
        /// <summary>
        /// Gets the article with its texts, infos, files, design categories, mountings and groups; its
        /// geometries are read when asked for. Null when the node is no article.
        /// </summary>
        public Article GetIncompleteLuminaire(int id, int langId)
        {
            DataTable rows = Query("SELECT ArticleInfoID, InternalIdentifier, ProductTypeID FROM Article WHERE NodeID = @p0", id);
            if (rows.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = rows.Rows[0];
            Article article = Fill(new Article(), id, langId);
            article.Dba = this;
            article.ArticleInfoID = Convert.ToInt32(row["ArticleInfoID"]);
            article.InternalIdentifier = row["InternalIdentifier"] as string;
            article.ProductTypeID = Convert.ToInt32(row["ProductTypeID"]);
            article.DesignCategories = Children(id, StructureEnums.NodeTypes.DesignCategory).ConvertAll(child => GetDesignCategory(child, langId, false));
            article.Groups = GetGroups(id, langId);
            foreach (int child in Children(id, StructureEnums.NodeTypes.Mounting))
            {
                if (SubType(child) == StructureEnums.NodeSubTypes.MountingOptionals)
                {
                    article.MountingOptionalsNode = Fill(new MountingOptionals(), child, langId);
                    article.MountingOptionalsNode.Mountings = Children(child, StructureEnums.NodeTypes.Mounting).ConvertAll(mounting => GetMounting(mounting, langId));
                }
                else
                {
                    article.MountingNode = GetMounting(child, langId);
                }
            }
            return article;
        }

        public LampGeometry GetLampUsingFileCache(int id, int langId, bool useCache)
        {
            LampGeometry lamp = Fill(new LampGeometry(), id, langId);
            lamp.LampData = GetLampData(id);
            lamp.LampTypeID = Convert.ToInt32(Scalar("SELECT IFNULL(LampTypeID, 0) FROM LampData WHERE NodeID = @p0", id) ?? 0);
            lamp.Groups = GetGroups(id, langId);
            return lamp;
        }

        public Equipment GetEquipmentGeometry(int id, int langId, bool useCache)
        {
            Equipment equipment = Fill(new Equipment(), id, langId);
            DataRow row = GeometryRow(id);
            equipment.NoLamps = Convert.ToInt32(row["NoLamps"]);
            equipment.TotalLoad = Convert.ToDouble(row["TotalLoad"]);
            equipment.LampCanOverridePhotometry = Convert.ToBoolean(row["LampCanOverridePhotometry"]);
            return equipment;
        }

        public DesignCategory GetDesignCategory(int id, int langId, bool useCache)
        {
            return Fill(new DesignCategory(), id, langId);
        }

        private Mounting GetMounting(int id, int langId)
        {
            Mounting mounting = Fill(new Mounting(), id, langId);
            DataRow row = Query("SELECT MountingType, DialDefined FROM Mounting WHERE NodeID = @p0", id).Rows[0];
            mounting.MountingType = Convert.ToInt32(row["MountingType"]);
            mounting.DialDefined = Convert.ToInt32(row["DialDefined"]);
            return mounting;
        }

        private List<Group> GetGroups(int parentId, int langId)
        {
            List<Group> groups = new List<Group>();
            foreach (DataRow row in Query("SELECT ChildID, SortNo FROM NodeRelation r JOIN Node n ON n.ID = r.ChildID WHERE r.ParentID = @p0 AND n.NodeType = @p1 ORDER BY r.SortNo, n.ID",
                parentId, (int)StructureEnums.NodeTypes.Group).Rows)
            {
                Group group = Fill(new Group(), Convert.ToInt32(row["ChildID"]), langId);
                group.SortNo = Convert.ToInt32(row["SortNo"]);
                group.ContentList = group.Files.ConvertAll(file => new NumberedObject { SortNo = file.SortNo, Content = file });
                foreach (DataRow text in Query("SELECT LanguageDependentInfoID, SortNo FROM NodeLanguageDependentInfo WHERE NodeID = @p0 ORDER BY SortNo", group.ID).Rows)
                {
                    int textId = Convert.ToInt32(text["LanguageDependentInfoID"]);
                    group.ContentList.Add(new NumberedObject { SortNo = Convert.ToInt32(text["SortNo"]), Content = group.LangDepInfos.Find(info => info.ID == textId) });
                }
                groups.Add(group);
            }
            return groups;
        }

        private LampData GetLampData(int lampId)
        {
            LampData data = new LampData();
            DataTable rows = Query("SELECT * FROM LampData WHERE NodeID = @p0", lampId);
            if (rows.Rows.Count == 0)
            {
                return data;
            }
            DataRow row = rows.Rows[0];
            data.IsAbsolutePhotometry = Convert.ToBoolean(row["IsAbsolutePhotometry"]);
            data.IsHidden = Convert.ToBoolean(row["IsHidden"]);
            data.Flux = Number(row["Flux"]);
            data.Power = Number(row["Power"]);
            data.Efficacy = Number(row["Efficacy"]);
            data.ColorTemperature = Number(row["ColorTemperature"]);
            data.ColorIndex = Number(row["ColorIndex"]);
            data.BeamAngle = Number(row["BeamAngle"]);
            data.UtilityFrequency = Number(row["UtilityFrequency"]);
            data.Voltage = Number(row["Voltage"]);
            data.Length = Number(row["Length"]);
            data.Width = Number(row["Width"]);
            data.Height = Number(row["Height"]);
            data.LifeTime = Number(row["LifeTime"]);
            data.ILCOS = row["ILCOS"] as string;
            data.Zvei = row["Zvei"] as string;
            data.Manufacturer = row["Manufacturer"] as string;
            data.EnergyLabel = row["EnergyLabel"] as string;
            data.SocketType = row["SocketType"] as string;
            data.IntegratedBallast = row["IntegratedBallast"] as string;
            data.RequiredBallast = row["RequiredBallast"] as string;
            return data;
        }

        /// <summary>
        /// Gets the luminaire geometries of the article with their LEOs.
        /// </summary>
        internal List<DataItem> GetDataItems(Article article)
        {
            List<DataItem> items = new List<DataItem>();
            foreach (int geometryId in Children(article.ID, StructureEnums.NodeTypes.Geometry))
            {
                Geometry geometry = GetGeometry(geometryId, 0);
                if (geometry is LuminaireGeometry)
                {
                    items.Add(new DataItem
                    {
                        Geo = (LuminaireGeometry)geometry,
                        LEOList = Children(geometryId, StructureEnums.NodeTypes.LEO).ConvertAll(GetLeo)
                    });
                }
            }
            return items;
        }

        private LEO GetLeo(int id)
        {
            LEO leo = Fill(new LEO(), id, 0);
            leo.LampDataOptionals = new List<LampData>();
            foreach (int geometryId in Children(id, StructureEnums.NodeTypes.Geometry))
            {
                if (SubType(geometryId) == StructureEnums.NodeSubTypes.LightEmittingSurface)
                {
                    leo.LightEmittingSurface = (LightEmittingSurface)GetGeometry(geometryId, 0);
                }
            }
            foreach (DataRow row in Query("SELECT SortNo, IsOptional, EquipmentID, LampID, ModuleID FROM LeoLampData WHERE LeoID = @p0 ORDER BY SortNo", id).Rows)
            {
                LampData data = (row["LampID"] is DBNull) ? new LampData() : GetLampData(Convert.ToInt32(row["LampID"]));
                data.SortNo = Convert.ToInt32(row["SortNo"]);
                data.Lamp = (row["LampID"] is DBNull) ? null : GetLampUsingFileCache(Convert.ToInt32(row["LampID"]), 0, false);
                data.Equip = (row["EquipmentID"] is DBNull) ? null : GetEquipmentGeometry(Convert.ToInt32(row["EquipmentID"]), 0, false);
                data.Module = (row["ModuleID"] is DBNull) ? null : GetModule(Convert.ToInt32(row["ModuleID"]));
                if (Convert.ToBoolean(row["IsOptional"]))
                {
                    leo.LampDataOptionals.Add(data);
                }
                else
                {
                    leo.LampData = data;
                }
            }
            return leo;
        }

        private Module GetModule(int id)
        {
            Module module = Fill(new Module(), id, 0);
            module.Geometries = Children(id, StructureEnums.NodeTypes.Geometry).ConvertAll(child => GetGeometry(child, 0));
            module.Channels = Children(id, StructureEnums.NodeTypes.Channel).ConvertAll(child =>
            {
                Channel channel = Fill(new Channel(), child, 0);
                channel.Geometries = Children(child, StructureEnums.NodeTypes.Geometry).ConvertAll(geometry => GetGeometry(geometry, 0));
                return channel;
            });
            return module;
        }

        private Geometry GetGeometry(int id, int langId)
        {
            switch (SubType(id))
            {
                case StructureEnums.NodeSubTypes.Lamp:
                    return GetLampUsingFileCache(id, langId, false);
                case StructureEnums.NodeSubTypes.Equipment:
                    return GetEquipmentGeometry(id, langId, false);
                case StructureEnums.NodeSubTypes.Photometric:
                    return Fill(new PhotometricGeometry(), id, langId);
                case StructureEnums.NodeSubTypes.LightEmittingSurface:
                    LightEmittingSurface surface = Fill(new LightEmittingSurface(), id, langId);
                    surface.LampCanOverridePhotometry = Convert.ToBoolean(GeometryRow(id)["LampCanOverridePhotometry"]);
                    return surface;
                case StructureEnums.NodeSubTypes.Luminaire:
                    LuminaireGeometry luminaire = Fill(new LuminaireGeometry(), id, langId);
                    DataRow row = GeometryRow(id);
                    luminaire.Color = Convert.ToInt32(row["Color"]);
                    luminaire.SizeX = Number(row["SizeX"]);
                    luminaire.SizeY = Number(row["SizeY"]);
                    luminaire.SizeZ = Number(row["SizeZ"]);
                    return luminaire;
                default:
                    return Fill(new Geometry(), id, langId);
            }
        }

        /// <summary>
        /// Reads what every node has: type, subtype, place among its parent's children, texts, infos and files.
        /// </summary>
        private T Fill<T>(T node, int id, int langId) where T : BasicObject
        {
            DataRow row = Query("SELECT NodeType, NodeSubType, (SELECT IFNULL(MIN(SortNo), 0) FROM NodeRelation WHERE ChildID = @p0) AS SortNo FROM Node WHERE ID = @p0", id).Rows[0];
            node.ID = id;
            node.NodeType = Convert.ToInt32(row["NodeType"]);
            node.NodeSubType = Convert.ToInt32(row["NodeSubType"]);
            node.SortNo = Convert.ToInt32(row["SortNo"]);
            node.LangDepInfos = new List<LanguageDependentInformation>();
            foreach (DataRow text in Query("SELECT l.ID, l.LanguageID, l.LanguageDependentInfoTypeID, l.DialDefined, l.Content FROM NodeLanguageDependentInfo n "
                + "JOIN LanguageDependentInfo l ON l.ID = n.LanguageDependentInfoID WHERE n.NodeID = @p0 ORDER BY n.SortNo, l.ID", id).Rows)
            {
                int textId = Convert.ToInt32(text["ID"]);
                LanguageDependentInformation info = node.LangDepInfos.Find(item => item.ID == textId);
                if (info == null)
                {
                    info = new LanguageDependentInformation
                    {
                        ID = textId,
                        InformationTypeID = Convert.ToInt32(text["LanguageDependentInfoTypeID"]),
                        DialDefined = Convert.ToInt32(text["DialDefined"]),
                        Translations = new Dictionary<int, string>()
                    };
                    node.LangDepInfos.Add(info);
                }
                info.Translations[Convert.ToInt32(text["LanguageID"])] = text["Content"] as string;
                info.Content = info.GetContent(langId);
            }
            node.Name = node.LangDepInfos.Find(info => info.InformationTypeID == (int)StructureEnums.InfoTypes.Bezeichnung);
            node.Infos = new List<Information>();
            foreach (DataRow info in Query("SELECT InformationTypeID, DialDefined, Content, NumericContent FROM Information WHERE NodeID = @p0", id).Rows)
            {
                node.Infos.Add(new Information
                {
                    InformationTypeID = Convert.ToInt32(info["InformationTypeID"]),
                    DialDefined = Convert.ToInt32(info["DialDefined"]),
                    Content = info["Content"] as string,
                    NumericContent = Number(info["NumericContent"])
                });
            }
            BasicFilesObject filesObject = node as BasicFilesObject;
            if (filesObject != null)
            {
                filesObject.Files = new List<File>();
                foreach (DataRow file in Query("SELECT f.NodeID, f.LanguageID, f.InternalName, f.FileCategory, f.Checksum FROM File f "
                    + "JOIN NodeRelation r ON r.ChildID = f.NodeID WHERE r.ParentID = @p0 ORDER BY r.SortNo, f.NodeID", id).Rows)
                {
                    File item = Fill(new File(), Convert.ToInt32(file["NodeID"]), langId);
                    item.LanguageID = Convert.ToInt32(file["LanguageID"]);
                    item.InternalName = file["InternalName"] as string;
                    item.FileCategory = Convert.ToInt32(file["FileCategory"]);
                    item.Checksum = file["Checksum"] as string;
                    filesObject.Files.Add(item);
                }
            }
            return node;
        }
        #endregion

        #region SQL
        private DataRow GeometryRow(int id)
        {
            return Query("SELECT * FROM Geometry WHERE NodeID = @p0", id).Rows[0];
        }

        private StructureEnums.NodeSubTypes SubType(int id)
        {
            return (StructureEnums.NodeSubTypes)Convert.ToInt32(Scalar("SELECT NodeSubType FROM Node WHERE ID = @p0", id));
        }

        private List<int> Children(int parentId, StructureEnums.NodeTypes type)
        {
            return Ids(Query("SELECT n.ID FROM Node n JOIN NodeRelation r ON n.ID = r.ChildID WHERE r.ParentID = @p0 AND n.NodeType = @p1 ORDER BY r.SortNo, n.ID", parentId, (int)type));
        }

        private List<Node> Nodes(string sql, int id)
        {
            return Query(sql, id).Rows.Cast<DataRow>().Select(row => new Node
            {
                Id = Convert.ToInt32(row["ID"]),
                Type = (StructureEnums.NodeTypes)Convert.ToInt32(row["NodeType"]),
                SubType = (StructureEnums.NodeSubTypes)Convert.ToInt32(row["NodeSubType"])
            }).ToList();
        }

        private static List<int> Ids(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(row => Convert.ToInt32(row[0])).ToList();
        }

        private static double Number(object value)
        {
            return (value is DBNull) ? 0 : Convert.ToDouble(value);
        }

        private object Scalar(string sql, params object[] values)
        {
            DataTable table = Query(sql, values);
            return (table.Rows.Count == 0 || table.Rows[0][0] is DBNull) ? null : table.Rows[0][0];
        }

        private DataTable Query(string sql, params object[] values)
        {
            using (SqliteCommand command = _connection.CreateCommand())
            {
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.Add(new SqliteParameter("@p" + i, values[i]));
                }
                DataTable table = new DataTable();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        table.Columns.Add(reader.GetName(i), typeof(object));
                    }
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        table.Rows.Add(row);
                    }
                }
                return table;
            }
        }
        #endregion
    }
}
