using System.ComponentModel;

namespace SearchTableWorks
{
  /// <summary>
  /// Stores the categories for grouping and checking the Values for sorting
  /// </summary>
  public enum SearchCategories
  {
    /// <summary>
    /// ID
    /// </summary>
    ID,
    /// <summary>
    /// Name
    /// </summary>
    Name,
    /// <summary>
    /// Number
    /// </summary>
    Number,
    /// <summary>
    /// Picture
    /// </summary>
    Picture,
    /// <summary>
    /// Long Description
    /// </summary>
    DescriptionText,
    /// <summary>
    /// Tender Text
    /// </summary>
    TenderText,
    /// <summary>
    /// Flux
    /// </summary>
    Flux,
    /// <summary>
    /// Power
    /// </summary>
    Power,
    /// <summary>
    /// NrLamps
    /// </summary>
    NrLamps,
    /// <summary>
    /// ProductType
    /// </summary>
    ProductType,
    /// <summary>
    /// DCMountingPlace
    /// </summary>
    DCMountingPlace,
    /// <summary>
    /// DCMountingType
    /// </summary>
    DCMountingType,
    /// <summary>
    /// DCAdjustability
    /// </summary>
    DCAdjustability,
    /// <summary>
    /// DCDesign
    /// </summary>
    DCDesign,
    /// <summary>
    /// DCProtection
    /// </summary>
    DCProtection,
    /// <summary>
    /// DCMaxDimension
    /// </summary>
    DCMaxDimension,
    /// <summary>
    /// DCLampType
    /// </summary>
    DCLampType,
    /// <summary>
    /// DCControlable
    /// </summary>
    DCControlable,
    /// <summary>
    /// ILCOS
    /// </summary>
    ILCOS,
    /// <summary>
    /// Socket
    /// </summary>
    Socket,
    /// <summary>
    /// Color
    /// </summary>
    Color,
    /// <summary>
    /// ColorIndex
    /// </summary>
    ColorIndex,
    /// <summary>
    /// AdditionalText1
    /// </summary>
    AdditionalText1,
    /// <summary>
    /// AdditionalText2
    /// </summary>
    AdditionalText2,
    /// <summary>
    /// AdditionalText3
    /// </summary>
    AdditionalText3,
    /// <summary>
    /// AdditionalText4
    /// </summary>
    AdditionalText4,
    /// <summary>
    /// AdditionalText5
    /// </summary>
    AdditionalText5,
    /// <summary>
    /// AdditionalText6
    /// </summary>
    AdditionalText6,
    /// <summary>
    /// AdditionalText7
    /// </summary>
    AdditionalText7,
    /// <summary>
    /// AdditionalText8
    /// </summary>
    AdditionalText8,
    /// <summary>
    /// AdditionalText9
    /// </summary>
    AdditionalText9,
    /// <summary>
    /// AdditionalText10
    /// </summary>
    AdditionalText10,
    /// <summary>
    /// LDC
    /// </summary>
    LDC,
    /// <summary>
    /// AdditionalPicture1
    /// </summary>
    AdditionalPicture1,
    /// <summary>
    /// AdditionalPicture2
    /// </summary>
    AdditionalPicture2,
    /// <summary>
    /// AdditionalPicture3
    /// </summary>
    AdditionalPicture3,
    /// <summary>
    /// AdditionalPicture4
    /// </summary>
    AdditionalPicture4,
    /// <summary>
    /// AdditionalPicture5
    /// </summary>
    AdditionalPicture5,
    /// <summary>
    /// MountingType
    /// </summary>
    MountingType,
    /// <summary>
    /// DescriptionId
    /// </summary>
    DescriptionId,
    /// <summary>
    /// Picture2
    /// </summary>
    Picture2,
    /// <summary>
    /// AdditionalPDF1
    /// </summary>
    AdditionalPDF1,
    /// <summary>
    /// AdditionalPDF2
    /// </summary>
    AdditionalPDF2,
    /// <summary>
    /// AdditionalPDF3
    /// </summary>
    AdditionalPDF3,
    /// <summary>
    /// AdditionalPDF4
    /// </summary>
    AdditionalPDF4,
    /// <summary>
    /// AdditionalPDF5
    /// </summary>
    AdditionalPDF5,
    /// <summary>
    /// SortNo
    /// </summary>
    SortNo,
    /// <summary>
    /// DCLightDistribution
    /// </summary>
    DCLightDistribution,
    /// <summary>
    /// EAN/GTIN
    /// </summary>
    EanGtin,
    /// <summary>
    /// Voltage
    /// </summary>
    Voltage,
    /// <summary>
    /// None
    /// </summary>
    None,
    /// <summary>
    /// OrderNo
    /// </summary>
    OrderNo,
    /// <summary>
    /// LightSourceName
    /// </summary>
    LightSourceName,
    /// <summary>
    /// AdditionalText11
    /// </summary>
    AdditionalText11,
    /// <summary>
    /// AdditionalText12
    /// </summary>
    AdditionalText12,
    /// <summary>
    /// AdditionalText13
    /// </summary>
    AdditionalText13,
    /// <summary>
    /// AdditionalText14
    /// </summary>
    AdditionalText14,
    /// <summary>
    /// AdditionalText15
    /// </summary>
    AdditionalText15,
    /// <summary>
    /// AdditionalText16
    /// </summary>
    AdditionalText16,
    /// <summary>
    /// AdditionalText17
    /// </summary>
    AdditionalText17,
    /// <summary>
    /// AdditionalText18
    /// </summary>
    AdditionalText18,
    /// <summary>
    /// AdditionalText19
    /// </summary>
    AdditionalText19,
    /// <summary>
    /// AdditionalText20
    /// </summary>
    AdditionalText20,
    /// <summary>
    /// AdditionalPicture6
    /// </summary>
    AdditionalPicture6,
    /// <summary>
    /// AdditionalPicture7
    /// </summary>
    AdditionalPicture7,
    /// <summary>
    /// AdditionalPicture8
    /// </summary>
    AdditionalPicture8,
    /// <summary>
    /// AdditionalPicture9
    /// </summary>
    AdditionalPicture9,
    /// <summary>
    /// AdditionalPicture10
    /// </summary>
    AdditionalPicture10,
    /// <summary>
    /// AdditionalPDF6
    /// </summary>
    AdditionalPDF6,
    /// <summary>
    /// AdditionalPDF7
    /// </summary>
    AdditionalPDF7,
    /// <summary>
    /// AdditionalPDF8
    /// </summary>
    AdditionalPDF8,
    /// <summary>
    /// AdditionalPDF9
    /// </summary>
    AdditionalPDF9,
    /// <summary>
    /// AdditionalPDF10
    /// </summary>
    AdditionalPDF10,
    /// <summary>
    /// UserTimeStamp
    /// </summary>
    UserTimeStamp,
    /// <summary>
    /// IkRating
    /// </summary>
    IkRating,
    /// <summary>
    /// ApplianceClass
    /// </summary>
    ApplianceClass,
    /// <summary>
    /// NominalVoltage
    /// </summary>
    NominalVoltage,
    /// <summary>
    /// SizeX
    /// </summary>
    SizeX,
    /// <summary>
    /// SizeY
    /// </summary>
    SizeY,
    /// <summary>
    /// SizeZ
    /// </summary>
    SizeZ,
    /// <summary>
    /// LampId
    /// </summary>
    LampId,
    /// <summary>
    /// UpdateGuid
    /// </summary>
    UpdateGuid,
    /// <summary>
    /// NrLampsAndName
    /// </summary>
    NrLampsAndName,
    /// <summary>
    /// NrLampsAndPower
    /// </summary>
    NrLampsAndPower,
    /// <summary>
    /// NrLampsAndNameAndPower
    /// </summary>
    NrLampsAndNameAndPower,
    /// <summary>
    /// NrLeos
    /// </summary>
    NrLeos,
    /// <summary>
    /// ZVEI
    /// </summary>
    ZVEI,
    /// <summary>
    /// Manufacturer
    /// </summary>
    Manufacturer,
    /// <summary>
    /// Efficacy
    /// </summary>
    Efficacy,
    /// <summary>
    /// Energielabel
    /// </summary>
    Energielabel,
    /// <summary>
    /// ColorTemperature
    /// </summary>
    ColorTemperature,
    /// <summary>
    /// HalfSpreadDivergence
    /// </summary>
    HalfSpreadDivergence,
    /// <summary>
    /// UtilityFrequency
    /// </summary>
    UtilityFrequency,
    /// <summary>
    /// IntegratedBallast
    /// </summary>
    IntegratedBallast,
    /// <summary>
    /// RequiredBallast
    /// </summary>
    RequiredBallast,
    /// <summary>
    /// ProductPictureID
    /// </summary>
    ProductPictureID,
    /// <summary>
    /// Length
    /// </summary>
    Length,
    /// <summary>
    /// Width
    /// </summary>
    Width,
    /// <summary>
    /// Height
    /// </summary>
    Height,
    /// <summary>
    /// LifeTime
    /// </summary>
    LifeTime,
		/// <summary>
		/// Producttype name
		/// </summary>
		ProductTypeName
		
  }

  /// <summary>
  /// Stores the catgory type of a SearchCategory
  /// </summary>
  public enum CategoryType
  {
    /// <summary>
    /// Text
    /// </summary>
    Text,
    /// <summary>
    /// Numeric
    /// </summary>
    Numeric,
    /// <summary>
    /// ID
    /// </summary>
    ID
  }

  /// <summary>
  /// Stores the internal diagram types
  /// </summary>
  public enum ProductParts
  {
    /// <summary>
    /// Article
    /// </summary>
    Article,
    /// <summary>
    /// LuminaireCase
    /// </summary>
    LuminaireCase,
    /// <summary>
    /// Leo
    /// </summary>
    Leo,
    /// <summary>
    /// Equipment
    /// </summary>
    Equipment,
    /// <summary>
    /// Lamp
    /// </summary>
    Lamp,
    /// <summary>
    /// Group1
    /// </summary>
    Group1,
    /// <summary>
    /// Group2
    /// </summary>
    Group2,
    /// <summary>
    /// Group3
    /// </summary>
    Group3,
    /// <summary>
    /// Group4
    /// </summary>
    Group4,
    /// <summary>
    /// Group5
    /// </summary>
    Group5,
    /// <summary>
    /// Group6
    /// </summary>
    Group6,
    /// <summary>
    /// Group7
    /// </summary>
    Group7,
    /// <summary>
    /// Group8
    /// </summary>
    Group8,
    /// <summary>
    /// Group9
    /// </summary>
    Group9,
    /// <summary>
    /// Group10
    /// </summary>
    Group10,
    /// <summary>
    /// None
    /// </summary>
    None,
    /// <summary>
    /// GroupLamp1
    /// </summary>
    GroupLamp1,
    /// <summary>
    /// GroupLamp2
    /// </summary>
    GroupLamp2,
    /// <summary>
    /// GroupLamp3
    /// </summary>
    GroupLamp3,
    /// <summary>
    /// GroupLamp4
    /// </summary>
    GroupLamp4,
    /// <summary>
    /// GroupLamp5
    /// </summary>
    GroupLamp5,
    /// <summary>
    /// GroupLamp6
    /// </summary>
    GroupLamp6,
    /// <summary>
    /// GroupLamp7
    /// </summary>
    GroupLamp7,
    /// <summary>
    /// GroupLamp8
    /// </summary>
    GroupLamp8,
    /// <summary>
    /// GroupLamp9
    /// </summary>
    GroupLamp9,
    /// <summary>
    /// GroupLamp10
    /// </summary>
    GroupLamp10,
    /// <summary>
    /// StandardEquipment
    /// </summary>
    StandardEquipment,
    /// <summary>
    /// Group11
    /// </summary>
    Group11,
    /// <summary>
    /// Group12
    /// </summary>
    Group12,
    /// <summary>
    /// Group13
    /// </summary>
    Group13,
    /// <summary>
    /// Group14
    /// </summary>
    Group14,
    /// <summary>
    /// Group15
    /// </summary>
    Group15,
    /// <summary>
    /// Group16
    /// </summary>
    Group16,
    /// <summary>
    /// Group17
    /// </summary>
    Group17,
    /// <summary>
    /// Group18
    /// </summary>
    Group18,
    /// <summary>
    /// Group19
    /// </summary>
    Group19,
    /// <summary>
    /// Group20
    /// </summary>
    Group20
  }

  /// <summary>
  /// The SearchTableManager uses the Delegates and Events for the Monitoring and Logging
  /// </summary>
  /// <param name="Message">The message that should be logged or shown.</param>
  public delegate void MonitoringMessageHandler(string Message);

	/// <summary>
	/// The type of searchtable structure
	/// </summary>
	public enum SearchTableType {

		/// <summary>
		/// Explicit values, so the numbers are stable if stored or compared elsewhere.
		/// </summary>
		ArticleSearchTable		= 0x0000,
		LampSearchTable 		= 0x0001

	}

  /// <summary>
  /// Possible results of Queries
  /// </summary>
  public enum QueryResult
  {
    /// <summary>
    /// Error
    /// </summary>
    ERROR,
    /// <summary>
    /// Success
    /// </summary>
    SUCCESS,
    /// <summary>
    /// None
    /// </summary>
    NONE
  }

  /// <summary>
  /// Possible result of NonQueries
  /// </summary>
  public enum NonQueryResult
  {
    /// <summary>
    /// Success
    /// </summary>
    SUCCESS,
    /// <summary>
    /// Failure
    /// </summary>
    FAIL,
    /// <summary>
    /// NOACTION
    /// </summary>
    NOACTION,
    /// <summary>
    /// Warning
    /// </summary>
    WARNING
  }
}
