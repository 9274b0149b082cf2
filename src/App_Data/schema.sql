-- The Welririx address module's database (SQLite). The data layer makes App_Data/welririx.db
-- from this script on first use.
-- Conventions: tables are named after the components and columns after their properties; a
-- column that holds a component holds its key and says what it REFERENCES (the query builder
-- joins through these). Integer keys: the row with key 1 is each table's null record, which
-- references point at when they name nothing. Code tables are keyed by Code; a blank code is
-- ' ', which is their null record. Flags are 'Y'/'N'; dates are text 'yyyy-MM-dd HH:mm:ss'.

-- Code tables
CREATE TABLE PreDirection (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE PostDirection (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE Suffix (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE StreetSuffix (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE StreetType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE State (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE AddressRelationshipType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE ContactCapacity (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE FilingStatus (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE FilingType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE Resolution (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE ParcelType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE ParcelStatus (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE County (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE Area (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE PropertyType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE Employee (EmployeeID TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
-- The street names CheckStreetNames knows.
CREATE TABLE StreetName (Name TEXT PRIMARY KEY COLLATE NOCASE);

-- People
CREATE TABLE ContactIdentity (
	IdentityKey INTEGER PRIMARY KEY,
	ContractorId TEXT NOT NULL DEFAULT '',
	LastName TEXT NOT NULL DEFAULT '',
	FirstName TEXT NOT NULL DEFAULT '');
CREATE TABLE Contact (
	ContactKey INTEGER PRIMARY KEY,
	Identity INTEGER NOT NULL DEFAULT 1 REFERENCES ContactIdentity (IdentityKey));

-- Addresses: the columns of every locale (US, CA, AU, NZ, GB, JP) in one table. Versions of one
-- address share AddressID (the AddressKey of its first version); one is current.
CREATE TABLE Address (
	AddressKey INTEGER PRIMARY KEY,
	AddressID INTEGER NOT NULL DEFAULT 0,
	Version INTEGER NOT NULL DEFAULT 1,
	IsCurrent TEXT NOT NULL DEFAULT 'Y',
	EffectiveDate DATETIME,
	ExpireDate DATETIME,
	Type TEXT NOT NULL DEFAULT ' ',
	AllowDuplicateServices TEXT NOT NULL DEFAULT 'N',
	ManagementGroup INTEGER NOT NULL DEFAULT 1 REFERENCES ContactIdentity (IdentityKey),
	StreetNumber TEXT NOT NULL DEFAULT '',
	PreDirection TEXT NOT NULL DEFAULT ' ' REFERENCES PreDirection (Code),
	StreetName TEXT NOT NULL DEFAULT '',
	Suffix TEXT NOT NULL DEFAULT ' ' REFERENCES Suffix (Code),
	PostDirection TEXT NOT NULL DEFAULT ' ' REFERENCES PostDirection (Code),
	StreetSubDesignation TEXT NOT NULL DEFAULT '',
	City TEXT NOT NULL DEFAULT '',
	State TEXT NOT NULL DEFAULT '' REFERENCES State (Code),
	ZIP TEXT NOT NULL DEFAULT '',
	Province TEXT NOT NULL DEFAULT '',
	PostalCode TEXT NOT NULL DEFAULT '',
	StreetSuffix TEXT NOT NULL DEFAULT ' ' REFERENCES StreetSuffix (Code),
	Flat TEXT NOT NULL DEFAULT '',
	HouseNumber TEXT NOT NULL DEFAULT '',
	StreetType TEXT NOT NULL DEFAULT ' ' REFERENCES StreetType (Code),
	Suburb TEXT NOT NULL DEFAULT '',
	HouseName TEXT NOT NULL DEFAULT '',
	SubUnitHouseName TEXT NOT NULL DEFAULT '',
	Locality TEXT NOT NULL DEFAULT '',
	Locality2 TEXT NOT NULL DEFAULT '',
	Town TEXT NOT NULL DEFAULT '',
	County TEXT NOT NULL DEFAULT '',
	PostCode TEXT NOT NULL DEFAULT '',
	CityName TEXT NOT NULL DEFAULT '',
	SubArea TEXT NOT NULL DEFAULT '',
	SubArea_Building_Block TEXT NOT NULL DEFAULT '',
	LastNameFirstNameTitle TEXT NOT NULL DEFAULT '',
	-- The second and third streets (intersections, blocks): names and codes as text.
	Street2Name TEXT NOT NULL DEFAULT '',
	Street2Type TEXT NOT NULL DEFAULT ' ',
	Street2Suffix TEXT NOT NULL DEFAULT ' ',
	Street2PreDirection TEXT NOT NULL DEFAULT ' ',
	Street2PostDirection TEXT NOT NULL DEFAULT ' ',
	Street3Name TEXT NOT NULL DEFAULT '',
	Street3Type TEXT NOT NULL DEFAULT ' ',
	Street3Suffix TEXT NOT NULL DEFAULT ' ',
	Street3PreDirection TEXT NOT NULL DEFAULT ' ',
	Street3PostDirection TEXT NOT NULL DEFAULT ' ');
CREATE INDEX AddressStreetName ON Address (StreetName);
CREATE INDEX AddressStreet2Name ON Address (Street2Name);
CREATE INDEX AddressStreet3Name ON Address (Street3Name);
CREATE INDEX AddressPostalCode ON Address (PostalCode);
CREATE INDEX AddressVersion ON Address (AddressID, IsCurrent);

-- Relationships are numbered from 1000: lower keys are the screens' unsaved rows.
CREATE TABLE AddressRelationship (
	AddressRelationshipKey INTEGER PRIMARY KEY AUTOINCREMENT,
	Source INTEGER NOT NULL REFERENCES Address (AddressKey),
	Destination INTEGER NOT NULL REFERENCES Address (AddressKey),
	SourceRelationship TEXT NOT NULL DEFAULT ' ' REFERENCES AddressRelationshipType (Code),
	DestinationRelationship TEXT NOT NULL DEFAULT ' ' REFERENCES AddressRelationshipType (Code),
	EffectiveDate DATETIME,
	ExpireDate DATETIME,
	Comments TEXT NOT NULL DEFAULT '',
	CHECK (Source <> Destination));
INSERT INTO sqlite_sequence (name, seq) VALUES ('AddressRelationship', 999);

CREATE TABLE AddressContactLink (
	AddressContactLinkKey INTEGER PRIMARY KEY,
	Address INTEGER NOT NULL REFERENCES Address (AddressKey),
	Contact INTEGER NOT NULL DEFAULT 1 REFERENCES Contact (ContactKey),
	ContactCapacity TEXT NOT NULL DEFAULT ' ' REFERENCES ContactCapacity (Code),
	IsOwner TEXT NOT NULL DEFAULT 'N',
	OwnerFromDate DATETIME,
	OwnerToDate DATETIME,
	IsOccupant TEXT NOT NULL DEFAULT 'N',
	OccupantFromDate DATETIME,
	OccupantToDate DATETIME);

CREATE TABLE Parcel (
	ParcelKey INTEGER PRIMARY KEY,
	ParcelID TEXT NOT NULL DEFAULT '',
	ParcelName TEXT NOT NULL DEFAULT '',
	ParcelType TEXT NOT NULL DEFAULT ' ' REFERENCES ParcelType (Code),
	ParcelStatus TEXT NOT NULL DEFAULT ' ' REFERENCES ParcelStatus (Code),
	County TEXT NOT NULL DEFAULT ' ' REFERENCES County (Code),
	Area TEXT NOT NULL DEFAULT ' ' REFERENCES Area (Code),
	SubDivisionCode TEXT NOT NULL DEFAULT '',
	Section TEXT NOT NULL DEFAULT '',
	Lot TEXT NOT NULL DEFAULT '',
	Block TEXT NOT NULL DEFAULT '');
CREATE UNIQUE INDEX ParcelParcelID ON Parcel (ParcelID);
CREATE TABLE ParcelDistrict (
	Parcel INTEGER NOT NULL REFERENCES Parcel (ParcelKey),
	District TEXT NOT NULL DEFAULT '');
CREATE TABLE AddressParcelLink (
	Address INTEGER NOT NULL REFERENCES Address (AddressKey),
	Parcel INTEGER NOT NULL REFERENCES Parcel (ParcelKey),
	PRIMARY KEY (Address, Parcel));

-- Properties, searched through Address.PropertyAddressLinks.PropertyKey.
CREATE TABLE Property (
	PropertyKey INTEGER PRIMARY KEY,
	PropertyID TEXT NOT NULL DEFAULT '',
	PropertyName TEXT NOT NULL DEFAULT '',
	PropertyType TEXT NOT NULL DEFAULT ' ' REFERENCES PropertyType (Code));
CREATE TABLE PropertyAddressLink (
	Address INTEGER NOT NULL REFERENCES Address (AddressKey),
	PropertyKey INTEGER NOT NULL REFERENCES Property (PropertyKey),
	PRIMARY KEY (Address, PropertyKey));

CREATE TABLE AddressLien (
	LienKey INTEGER PRIMARY KEY,
	Address INTEGER NOT NULL DEFAULT 1 REFERENCES Address (AddressKey),
	FilingNumber TEXT NOT NULL DEFAULT '',
	FilingStatus TEXT NOT NULL DEFAULT ' ' REFERENCES FilingStatus (Code),
	FilingType TEXT NOT NULL DEFAULT ' ' REFERENCES FilingType (Code),
	FiledLocation TEXT NOT NULL DEFAULT '',
	FiledBy TEXT NOT NULL DEFAULT ' ' REFERENCES Employee (EmployeeID),
	FiledDateTime DATETIME,
	Amount NUMERIC NOT NULL DEFAULT 0,
	Grantee TEXT NOT NULL DEFAULT '',
	Grantor TEXT NOT NULL DEFAULT '',
	Resolution TEXT NOT NULL DEFAULT ' ' REFERENCES Resolution (Code),
	ResolvedBy TEXT NOT NULL DEFAULT ' ' REFERENCES Employee (EmployeeID),
	ResolvedDateTime DATETIME,
	UpdatedDateTime DATETIME,
	HoldNumber TEXT NOT NULL DEFAULT '',
	ServiceAuthorizedBy TEXT NOT NULL DEFAULT '',
	Comments TEXT NOT NULL DEFAULT '');

-- Null records
INSERT INTO PreDirection (Code) VALUES (' ');
INSERT INTO PostDirection (Code) VALUES (' ');
INSERT INTO Suffix (Code) VALUES (' ');
INSERT INTO StreetSuffix (Code) VALUES (' ');
INSERT INTO StreetType (Code) VALUES (' ');
INSERT INTO State (Code) VALUES (' ');
INSERT INTO AddressRelationshipType (Code) VALUES (' ');
INSERT INTO ContactCapacity (Code) VALUES (' ');
INSERT INTO FilingStatus (Code) VALUES (' ');
INSERT INTO FilingType (Code) VALUES (' ');
INSERT INTO Resolution (Code) VALUES (' ');
INSERT INTO ParcelType (Code) VALUES (' ');
INSERT INTO ParcelStatus (Code) VALUES (' ');
INSERT INTO County (Code) VALUES (' ');
INSERT INTO Area (Code) VALUES (' ');
INSERT INTO PropertyType (Code) VALUES (' ');
INSERT INTO Employee (EmployeeID) VALUES (' ');
INSERT INTO ContactIdentity (IdentityKey) VALUES (1);
INSERT INTO Contact (ContactKey) VALUES (1);
INSERT INTO Address (AddressKey, AddressID, IsCurrent) VALUES (1, 1, 'N');
INSERT INTO Parcel (ParcelKey) VALUES (1);
INSERT INTO Property (PropertyKey) VALUES (1);

-- The codes a user picks from when entering an address
INSERT INTO PreDirection (Code, Description) VALUES ('N', 'North'), ('S', 'South'), ('E', 'East'), ('W', 'West'),
	('NE', 'Northeast'), ('NW', 'Northwest'), ('SE', 'Southeast'), ('SW', 'Southwest');
INSERT INTO PostDirection SELECT * FROM PreDirection WHERE Code <> ' ';
INSERT INTO Suffix (Code, Description) VALUES ('AVE', 'Avenue'), ('BLVD', 'Boulevard'), ('CIR', 'Circle'), ('CT', 'Court'),
	('DR', 'Drive'), ('HWY', 'Highway'), ('LN', 'Lane'), ('PKWY', 'Parkway'), ('PL', 'Place'), ('RD', 'Road'),
	('ST', 'Street'), ('TER', 'Terrace'), ('WAY', 'Way');
INSERT INTO StreetSuffix (Code, Description) VALUES ('AVE', 'Avenue'), ('BLVD', 'Boulevard'), ('CRES', 'Crescent'),
	('CRT', 'Court'), ('DR', 'Drive'), ('RD', 'Road'), ('ST', 'Street'), ('WAY', 'Way');
INSERT INTO StreetType (Code, Description) VALUES ('AVE', 'Avenue'), ('CL', 'Close'), ('CRES', 'Crescent'), ('DR', 'Drive'),
	('PDE', 'Parade'), ('PL', 'Place'), ('RD', 'Road'), ('ST', 'Street'), ('TCE', 'Terrace'), ('WAY', 'Way');
INSERT INTO State (Code, Description) VALUES ('01', 'Hokkaido'), ('02', 'Aomori'), ('03', 'Iwate'), ('04', 'Miyagi'),
	('05', 'Akita'), ('06', 'Yamagata'), ('07', 'Fukushima'), ('08', 'Ibaraki'), ('09', 'Tochigi'), ('10', 'Gunma'),
	('11', 'Saitama'), ('12', 'Chiba'), ('13', 'Tokyo'), ('14', 'Kanagawa'), ('15', 'Niigata'), ('16', 'Toyama'),
	('17', 'Ishikawa'), ('18', 'Fukui'), ('19', 'Yamanashi'), ('20', 'Nagano'), ('21', 'Gifu'), ('22', 'Shizuoka'),
	('23', 'Aichi'), ('24', 'Mie'), ('25', 'Shiga'), ('26', 'Kyoto'), ('27', 'Osaka'), ('28', 'Hyogo'), ('29', 'Nara'),
	('30', 'Wakayama'), ('31', 'Tottori'), ('32', 'Shimane'), ('33', 'Okayama'), ('34', 'Hiroshima'), ('35', 'Yamaguchi'),
	('36', 'Tokushima'), ('37', 'Kagawa'), ('38', 'Ehime'), ('39', 'Kochi'), ('40', 'Fukuoka'), ('41', 'Saga'),
	('42', 'Nagasaki'), ('43', 'Kumamoto'), ('44', 'Oita'), ('45', 'Miyazaki'), ('46', 'Kagoshima'), ('47', 'Okinawa');
INSERT INTO AddressRelationshipType (Code, Description) VALUES ('PAR', 'Parent'), ('CHD', 'Child'), ('ADJ', 'Adjacent'),
	('ALT', 'Alternate'), ('REP', 'Replaces'), ('RPB', 'Replaced by');
INSERT INTO ContactCapacity (Code, Description) VALUES ('OWN', 'Owner'), ('OCC', 'Occupant'), ('TEN', 'Tenant'),
	('MGR', 'Manager'), ('AGT', 'Agent');
INSERT INTO FilingStatus (Code, Description) VALUES ('FILED', 'Filed'), ('PEND', 'Pending'), ('REL', 'Released');
INSERT INTO FilingType (Code, Description) VALUES ('TAX', 'Tax'), ('UTIL', 'Utility'), ('MECH', 'Mechanic''s');
INSERT INTO Resolution (Code, Description) VALUES ('PAID', 'Paid'), ('WAIVED', 'Waived'), ('DISM', 'Dismissed');
INSERT INTO ParcelType (Code, Description) VALUES ('RES', 'Residential'), ('COM', 'Commercial'), ('IND', 'Industrial'), ('AGR', 'Agricultural');
INSERT INTO ParcelStatus (Code, Description) VALUES ('ACT', 'Active'), ('INA', 'Inactive'), ('RET', 'Retired');
INSERT INTO County (Code, Description) VALUES ('CEN', 'Central County'), ('NOR', 'North County');
INSERT INTO Area (Code, Description) VALUES ('DT', 'Downtown'), ('RIV', 'Riverside');
INSERT INTO PropertyType (Code, Description) VALUES ('RES', 'Residential'), ('COM', 'Commercial');
INSERT INTO Employee (EmployeeID, Description) VALUES ('ADMIN', 'Administrator'), ('CLERK', 'Clerk');
INSERT INTO StreetName (Name) VALUES ('Main'), ('Oak'), ('Elm'), ('Maple'), ('High'), ('Church'), ('Park'), ('Station');

-- A few records to link to: contacts and a licensed professional, parcels, a property.
INSERT INTO ContactIdentity (IdentityKey, ContractorId, LastName, FirstName) VALUES
	(2, '', 'Smith', 'Anna'), (3, '', 'Jones', 'Ben'), (4, 'LP100', 'Builders', 'Acme');
INSERT INTO Contact (ContactKey, Identity) VALUES (2, 2), (3, 3), (4, 4);
INSERT INTO Parcel (ParcelKey, ParcelID, ParcelName, ParcelType, ParcelStatus, County, Area, Lot, Block) VALUES
	(2, 'P-1001', 'Main Street lot', 'RES', 'ACT', 'CEN', 'DT', '1', 'A'),
	(3, 'P-1002', 'Riverside lot', 'COM', 'ACT', 'NOR', 'RIV', '2', 'B');
INSERT INTO ParcelDistrict (Parcel, District) VALUES (2, 'D1'), (3, 'D2');
INSERT INTO Property (PropertyKey, PropertyID, PropertyName, PropertyType) VALUES (2, 'PR-1', 'Main Street homes', 'RES');

-- Billing: services an address takes. A service definition (ServiceDefinition) is offered as
-- service options (ServiceOptions), one per district and account class; an option names the
-- asset type it is billed by (a ServiceDefinitionAssetType value) and up to three service
-- fields (ServiceField, key 1: none), whose allowed values are their ServiceFieldValue rows when
-- IsValidateValue is 'Y'. Garbage options have garbage fields and items, quantity options
-- quantity fields and items (MaximumQuantity 0: no maximum). Enums are stored as their numbers:
-- ServiceType 1 Consumption, 2 Stormwater, 3 QUANTITY; Availability 1 Optional, 2 Required,
-- 3 PREVIEW; ServiceCategory 1 Address, 2 Account; account and account service Status
-- 1 Initiated, 2 EffectiveManual (in effect), 3 Closed; MeterRegisterToUse 0 both, 1 low, 2 high.
CREATE TABLE ServiceDistrict (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE AccountClass (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE ServiceClass1 (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE ServiceClass2 (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE BillingCycle (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE AccountGroup (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE AccountSubgroup (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');

CREATE TABLE ServiceDefinition (
	ServiceDefinitionKey INTEGER PRIMARY KEY,
	Service TEXT NOT NULL DEFAULT '' COLLATE NOCASE,
	ServiceCategory INTEGER NOT NULL DEFAULT 1);
CREATE UNIQUE INDEX ServiceDefinitionService ON ServiceDefinition (Service);
CREATE TABLE ServiceField (
	ServiceFieldKey INTEGER PRIMARY KEY,
	Title TEXT NOT NULL DEFAULT '',
	DefaultValue REAL NOT NULL DEFAULT 0,
	IsValidateValue TEXT NOT NULL DEFAULT 'N');
CREATE TABLE ServiceFieldValue (
	ServiceFieldValueKey INTEGER PRIMARY KEY,
	ServiceField INTEGER NOT NULL DEFAULT 1 REFERENCES ServiceField (ServiceFieldKey),
	Value REAL NOT NULL DEFAULT 0);
CREATE INDEX ServiceFieldValueField ON ServiceFieldValue (ServiceField);
CREATE TABLE ServiceOptions (
	ServiceOptionsKey INTEGER PRIMARY KEY,
	ServiceDefinition INTEGER NOT NULL DEFAULT 1 REFERENCES ServiceDefinition (ServiceDefinitionKey),
	ServiceDistrict TEXT NOT NULL DEFAULT ' ' REFERENCES ServiceDistrict (Code),
	Class TEXT NOT NULL DEFAULT ' ' REFERENCES AccountClass (Code),
	ServiceType INTEGER NOT NULL DEFAULT 0,
	Availability INTEGER NOT NULL DEFAULT 0,
	AssetType INTEGER NOT NULL DEFAULT 1 REFERENCES AssetType (AssetType),
	ServiceClass1 TEXT NOT NULL DEFAULT ' ' REFERENCES ServiceClass1 (Code),
	ServiceClass2 TEXT NOT NULL DEFAULT ' ' REFERENCES ServiceClass2 (Code),
	IsForBuilders TEXT NOT NULL DEFAULT 'N',
	IsForOwners TEXT NOT NULL DEFAULT 'N',
	IsForTenants TEXT NOT NULL DEFAULT 'N',
	ConsumptionPercentage REAL NOT NULL DEFAULT 0,
	IsBillImperviousAreaOnly TEXT NOT NULL DEFAULT 'N',
	IsFixedChargeInAdvance TEXT NOT NULL DEFAULT 'N',
	ServiceField1 INTEGER NOT NULL DEFAULT 1 REFERENCES ServiceField (ServiceFieldKey),
	ServiceField2 INTEGER NOT NULL DEFAULT 1 REFERENCES ServiceField (ServiceFieldKey),
	ServiceField3 INTEGER NOT NULL DEFAULT 1 REFERENCES ServiceField (ServiceFieldKey));
CREATE UNIQUE INDEX ServiceOptionsChoice ON ServiceOptions (ServiceDefinition, ServiceDistrict, Class);
CREATE TABLE GarbageField (
	GarbageFieldKey INTEGER PRIMARY KEY,
	ServiceOptions INTEGER NOT NULL DEFAULT 1 REFERENCES ServiceOptions (ServiceOptionsKey),
	Title TEXT NOT NULL DEFAULT '',
	Description TEXT NOT NULL DEFAULT '',
	Contents TEXT NOT NULL DEFAULT '');
CREATE TABLE GarbageItem (
	GarbageItemKey INTEGER PRIMARY KEY,
	GarbageField INTEGER NOT NULL DEFAULT 1 REFERENCES GarbageField (GarbageFieldKey),
	Capacity REAL NOT NULL DEFAULT 0,
	CapacityUOM TEXT NOT NULL DEFAULT '',
	MinimumQuantity INTEGER NOT NULL DEFAULT 0,
	MaximumQuantity INTEGER NOT NULL DEFAULT 0,
	DefaultQuantity INTEGER NOT NULL DEFAULT 0);
CREATE TABLE QuantityField (
	QuantityFieldKey INTEGER PRIMARY KEY,
	ServiceOptions INTEGER NOT NULL DEFAULT 1 REFERENCES ServiceOptions (ServiceOptionsKey),
	Title TEXT NOT NULL DEFAULT '',
	Description TEXT NOT NULL DEFAULT '');
-- MinumumQuantity is spelled as the module spells the property.
CREATE TABLE QuantityItem (
	QuantityItemKey INTEGER PRIMARY KEY,
	QuantityField INTEGER NOT NULL DEFAULT 1 REFERENCES QuantityField (QuantityFieldKey),
	Title TEXT NOT NULL DEFAULT '',
	Description TEXT NOT NULL DEFAULT '',
	MinumumQuantity INTEGER NOT NULL DEFAULT 0,
	MaximumQuantity INTEGER NOT NULL DEFAULT 0,
	DefaultQuantity INTEGER NOT NULL DEFAULT 0);

-- The services at addresses: active while RemovedDateTime is null; unless the address allows
-- duplicate services, one active service of an option at an address. Its positions are unique by
-- (service, address, position); its garbage and quantity rows are keyed by the service and the item.
CREATE TABLE AddressService (
	AddressServiceKey INTEGER PRIMARY KEY,
	Address INTEGER NOT NULL DEFAULT 1 REFERENCES Address (AddressKey),
	ServiceOptions INTEGER NOT NULL DEFAULT 1 REFERENCES ServiceOptions (ServiceOptionsKey),
	ServiceClass1 TEXT NOT NULL DEFAULT ' ' REFERENCES ServiceClass1 (Code),
	ServiceClass2 TEXT NOT NULL DEFAULT ' ' REFERENCES ServiceClass2 (Code),
	MoveInInstructions TEXT NOT NULL DEFAULT '',
	IsForBuilders TEXT NOT NULL DEFAULT 'N',
	IsForOwners TEXT NOT NULL DEFAULT 'N',
	IsForTenants TEXT NOT NULL DEFAULT 'N',
	ConsumptionPercentage REAL NOT NULL DEFAULT 0,
	ImperviousPercentage REAL NOT NULL DEFAULT 0,
	ServiceField1Value REAL NOT NULL DEFAULT 0,
	ServiceField2Value REAL NOT NULL DEFAULT 0,
	ServiceField3Value REAL NOT NULL DEFAULT 0,
	RemovedDateTime DATETIME);
CREATE INDEX AddressServiceAddress ON AddressService (Address, ServiceOptions);
CREATE TABLE AddressServicePosition (
	AddressServicePositionKey INTEGER PRIMARY KEY,
	AddressService INTEGER NOT NULL DEFAULT 1 REFERENCES AddressService (AddressServiceKey),
	Address INTEGER NOT NULL DEFAULT 1 REFERENCES Address (AddressKey),
	Position INTEGER NOT NULL DEFAULT 0,
	AssetType INTEGER NOT NULL DEFAULT 1 REFERENCES AssetType (AssetType),
	ConsumptionPercentage REAL NOT NULL DEFAULT 100,
	IsSubtractive TEXT NOT NULL DEFAULT 'N',
	MeterRegisterToUse INTEGER NOT NULL DEFAULT 0);
CREATE UNIQUE INDEX AddressServicePositionUnique ON AddressServicePosition (AddressService, Address, Position);
CREATE TABLE AddressGarbageField (
	AddressService INTEGER NOT NULL REFERENCES AddressService (AddressServiceKey),
	GarbageField INTEGER NOT NULL REFERENCES GarbageField (GarbageFieldKey),
	NumberOfPickups INTEGER NOT NULL DEFAULT 0,
	QuantityAtAddress INTEGER NOT NULL DEFAULT 0,
	PRIMARY KEY (AddressService, GarbageField));
CREATE TABLE AddressGarbageItem (
	AddressService INTEGER NOT NULL REFERENCES AddressService (AddressServiceKey),
	GarbageItem INTEGER NOT NULL REFERENCES GarbageItem (GarbageItemKey),
	QuantityAtAddress INTEGER NOT NULL DEFAULT 0,
	PRIMARY KEY (AddressService, GarbageItem));
CREATE TABLE AddressQuantityField (
	AddressService INTEGER NOT NULL REFERENCES AddressService (AddressServiceKey),
	QuantityField INTEGER NOT NULL REFERENCES QuantityField (QuantityFieldKey),
	QuantityAtAddress INTEGER NOT NULL DEFAULT 0,
	PRIMARY KEY (AddressService, QuantityField));
CREATE TABLE AddressQuantityItem (
	AddressService INTEGER NOT NULL REFERENCES AddressService (AddressServiceKey),
	QuantityItem INTEGER NOT NULL REFERENCES QuantityItem (QuantityItemKey),
	QuantityAtAddress INTEGER NOT NULL DEFAULT 0,
	PRIMARY KEY (AddressService, QuantityItem));

-- The Billing module's data the address module reads or writes, in its minimal form: the
-- account settings of an address (an address without them takes no services), the accounts at
-- an address (Role OWNER or TENANT) and the address services they bill, a lien's delinquency
-- history and pending line items.
CREATE TABLE AddressAccountFields (
	AddressAccountFieldsKey INTEGER PRIMARY KEY,
	Address INTEGER NOT NULL DEFAULT 1 REFERENCES Address (AddressKey),
	BillingCycle TEXT NOT NULL DEFAULT ' ' REFERENCES BillingCycle (Code),
	Area TEXT NOT NULL DEFAULT ' ' REFERENCES Area (Code),
	AccountClass TEXT NOT NULL DEFAULT ' ' REFERENCES AccountClass (Code),
	AccountGroup TEXT NOT NULL DEFAULT ' ' REFERENCES AccountGroup (Code),
	AccountSubgroup TEXT NOT NULL DEFAULT ' ' REFERENCES AccountSubgroup (Code),
	MaxActiveOwners INTEGER NOT NULL DEFAULT 1,
	MaxActiveTenants INTEGER NOT NULL DEFAULT 1);
CREATE TABLE Account (
	AccountKey INTEGER PRIMARY KEY,
	AccountID TEXT NOT NULL DEFAULT '',
	Address INTEGER NOT NULL DEFAULT 1 REFERENCES Address (AddressKey),
	Role TEXT NOT NULL DEFAULT '',
	Status INTEGER NOT NULL DEFAULT 1);
CREATE INDEX AccountAddress ON Account (Address, Status);
CREATE TABLE AccountService (
	AccountServiceKey INTEGER PRIMARY KEY,
	Account INTEGER NOT NULL DEFAULT 1 REFERENCES Account (AccountKey),
	AddressService INTEGER NOT NULL DEFAULT 1 REFERENCES AddressService (AddressServiceKey),
	Status INTEGER NOT NULL DEFAULT 1,
	StartDate DATETIME,
	StopDate DATETIME);
CREATE INDEX AccountServiceAddressService ON AccountService (AddressService, Status);
CREATE TABLE DelinquencyHistory (
	DelinquencyHistoryKey INTEGER PRIMARY KEY,
	AddressLien INTEGER NOT NULL DEFAULT 1 REFERENCES AddressLien (LienKey),
	Amount NUMERIC NOT NULL DEFAULT 0,
	DelinquentDate DATETIME);
CREATE TABLE LineItemPendingStates (
	LineItemPendingStatesKey INTEGER PRIMARY KEY,
	AddressLien INTEGER NOT NULL DEFAULT 1 REFERENCES AddressLien (LienKey),
	LineItem TEXT NOT NULL DEFAULT '',
	Amount NUMERIC NOT NULL DEFAULT 0,
	IsPending TEXT NOT NULL DEFAULT 'Y');

-- Asset management. Asset types are coded by the ServiceDefinitionAssetType values; Class 1 is
-- single-instance (one position at an address), 2 unlimited (numbered positions); a system type's
-- location codes come from its product family's tables (WaterArea …), any other type's from Area,
-- SubArea, District and Location. Every asset is a row of Asset; the meters add UnitType and
-- InstalledDate. An asset location is an asset type's position at an address; LocationHistory
-- says which asset is installed there (RemovedDate null: now).
CREATE TABLE SubArea (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE District (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE Location (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE WaterArea (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE WaterSubArea (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE WaterDistrict (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE WaterLocation (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE SewerArea (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE SewerSubArea (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE SewerDistrict (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE SewerLocation (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE StormArea (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE StormSubArea (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE StormDistrict (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE StormLocation (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
-- Meter unit types; Configuration 0 one register, 1 high and low registers.
CREATE TABLE UnitType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '', Configuration INTEGER NOT NULL DEFAULT 0);
CREATE TABLE ReadingSource (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE ReadingReason (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE ReaderCode (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');
CREATE TABLE ProblemCode (Code TEXT PRIMARY KEY, Description TEXT NOT NULL DEFAULT '');

CREATE TABLE AssetType (
	AssetType INTEGER PRIMARY KEY,
	Description TEXT NOT NULL DEFAULT '',
	Class INTEGER NOT NULL DEFAULT 1,
	ComponentMoniker TEXT NOT NULL DEFAULT '',
	SystemType TEXT NOT NULL DEFAULT 'N',
	Installable TEXT NOT NULL DEFAULT 'N');
CREATE TABLE Asset (
	AssetKey INTEGER PRIMARY KEY,
	ID TEXT NOT NULL DEFAULT '',
	AssetType INTEGER NOT NULL DEFAULT 1 REFERENCES AssetType (AssetType),
	Area TEXT NOT NULL DEFAULT ' ',
	SubArea TEXT NOT NULL DEFAULT ' ',
	District TEXT NOT NULL DEFAULT ' ',
	Location TEXT NOT NULL DEFAULT ' ',
	MapNumber TEXT NOT NULL DEFAULT '',
	Parcel INTEGER NOT NULL DEFAULT 1 REFERENCES Parcel (ParcelKey),
	XCoordinate REAL NOT NULL DEFAULT 0,
	YCoordinate REAL NOT NULL DEFAULT 0,
	ZCoordinate REAL NOT NULL DEFAULT 0,
	UnitType TEXT NOT NULL DEFAULT ' ' REFERENCES UnitType (Code),
	InstalledDate DATETIME);
CREATE INDEX AssetID ON Asset (ID);
CREATE TABLE AssetLocation (
	AssetLocationKey INTEGER PRIMARY KEY,
	Address INTEGER NOT NULL DEFAULT 1 REFERENCES Address (AddressKey),
	AssetType INTEGER NOT NULL DEFAULT 1 REFERENCES AssetType (AssetType),
	Position INTEGER NOT NULL DEFAULT 0,
	Area TEXT NOT NULL DEFAULT '',
	SubArea TEXT NOT NULL DEFAULT '',
	District TEXT NOT NULL DEFAULT '',
	Location TEXT NOT NULL DEFAULT '',
	MapNumber TEXT NOT NULL DEFAULT '',
	Parcel INTEGER NOT NULL DEFAULT 1 REFERENCES Parcel (ParcelKey),
	XCoordinate REAL NOT NULL DEFAULT 0,
	YCoordinate REAL NOT NULL DEFAULT 0,
	ZCoordinate REAL NOT NULL DEFAULT 0);
CREATE INDEX AssetLocationAddress ON AssetLocation (Address, AssetType, Position);
CREATE TABLE AssetAddress (
	Asset INTEGER NOT NULL REFERENCES Asset (AssetKey),
	Address INTEGER NOT NULL REFERENCES Address (AddressKey),
	PRIMARY KEY (Asset, Address));
CREATE TABLE LocationHistory (
	LocationHistoryKey INTEGER PRIMARY KEY,
	Asset INTEGER NOT NULL DEFAULT 1 REFERENCES Asset (AssetKey),
	Address INTEGER NOT NULL DEFAULT 1 REFERENCES Address (AddressKey),
	Position INTEGER NOT NULL DEFAULT 0,
	InstalledDate DATETIME,
	RemovedDate DATETIME);
CREATE INDEX LocationHistoryAddress ON LocationHistory (Address, Position);

-- Meter readings, one table per family, each reading of a meter (an Asset row).
CREATE TABLE MeterReader (MeterReaderKey INTEGER PRIMARY KEY, Name TEXT NOT NULL DEFAULT '');
CREATE TABLE WaterMeterReading (
	ReadingKey INTEGER PRIMARY KEY,
	WaterMeter INTEGER NOT NULL DEFAULT 1 REFERENCES Asset (AssetKey),
	ReadingDateTime DATETIME,
	ReadBy INTEGER NOT NULL DEFAULT 1 REFERENCES MeterReader (MeterReaderKey),
	Source TEXT NOT NULL DEFAULT ' ' REFERENCES ReadingSource (Code),
	Reason TEXT NOT NULL DEFAULT ' ' REFERENCES ReadingReason (Code),
	ReaderCode TEXT NOT NULL DEFAULT ' ' REFERENCES ReaderCode (Code),
	ProblemCode TEXT NOT NULL DEFAULT ' ' REFERENCES ProblemCode (Code),
	Reading REAL NOT NULL DEFAULT 0,
	HighReading REAL NOT NULL DEFAULT 0,
	Usage REAL NOT NULL DEFAULT 0,
	BillableUsage REAL NOT NULL DEFAULT 0,
	CompoundUsage REAL NOT NULL DEFAULT 0,
	CompoundBillableUsage REAL NOT NULL DEFAULT 0,
	IsNoRead TEXT NOT NULL DEFAULT 'N',
	IsAudit TEXT NOT NULL DEFAULT 'N',
	IsEstimate TEXT NOT NULL DEFAULT 'N',
	IsInitial TEXT NOT NULL DEFAULT 'N',
	IsFinal TEXT NOT NULL DEFAULT 'N',
	IsCycle TEXT NOT NULL DEFAULT 'N',
	IsReadyToBill TEXT NOT NULL DEFAULT 'N',
	IsCorrected TEXT NOT NULL DEFAULT 'N',
	FieldNotes TEXT NOT NULL DEFAULT '',
	Inspection INTEGER NOT NULL DEFAULT 0);
CREATE INDEX WaterMeterReadingMeter ON WaterMeterReading (WaterMeter, ReadingDateTime);
CREATE TABLE SewerMeterReading (
	ReadingKey INTEGER PRIMARY KEY,
	SewerMeter INTEGER NOT NULL DEFAULT 1 REFERENCES Asset (AssetKey),
	ReadingDateTime DATETIME,
	ReadBy INTEGER NOT NULL DEFAULT 1 REFERENCES MeterReader (MeterReaderKey),
	Source TEXT NOT NULL DEFAULT ' ' REFERENCES ReadingSource (Code),
	Reason TEXT NOT NULL DEFAULT ' ' REFERENCES ReadingReason (Code),
	ReaderCode TEXT NOT NULL DEFAULT ' ' REFERENCES ReaderCode (Code),
	Reading REAL NOT NULL DEFAULT 0,
	Usage REAL NOT NULL DEFAULT 0,
	BillableUsage REAL NOT NULL DEFAULT 0,
	IsEstimate TEXT NOT NULL DEFAULT 'N',
	IsInitial TEXT NOT NULL DEFAULT 'N',
	IsFinal TEXT NOT NULL DEFAULT 'N',
	IsCycle TEXT NOT NULL DEFAULT 'N',
	IsReadyToBill TEXT NOT NULL DEFAULT 'N',
	IsCorrected TEXT NOT NULL DEFAULT 'N',
	FieldNotes TEXT NOT NULL DEFAULT '',
	Inspection INTEGER NOT NULL DEFAULT 0);
CREATE INDEX SewerMeterReadingMeter ON SewerMeterReading (SewerMeter, ReadingDateTime);
CREATE TABLE StormMeterReading (
	ReadingKey INTEGER PRIMARY KEY,
	StormMeter INTEGER NOT NULL DEFAULT 1 REFERENCES Asset (AssetKey),
	ReadingDateTime DATETIME,
	ReadBy INTEGER NOT NULL DEFAULT 1 REFERENCES MeterReader (MeterReaderKey),
	Source TEXT NOT NULL DEFAULT ' ' REFERENCES ReadingSource (Code),
	Reason TEXT NOT NULL DEFAULT ' ' REFERENCES ReadingReason (Code),
	ReaderCode TEXT NOT NULL DEFAULT ' ' REFERENCES ReaderCode (Code),
	Reading REAL NOT NULL DEFAULT 0,
	Usage REAL NOT NULL DEFAULT 0,
	BillableUsage REAL NOT NULL DEFAULT 0,
	IsEstimate TEXT NOT NULL DEFAULT 'N',
	IsInitial TEXT NOT NULL DEFAULT 'N',
	IsFinal TEXT NOT NULL DEFAULT 'N',
	IsCycle TEXT NOT NULL DEFAULT 'N',
	IsReadyToBill TEXT NOT NULL DEFAULT 'N',
	IsCorrected TEXT NOT NULL DEFAULT 'N',
	FieldNotes TEXT NOT NULL DEFAULT '',
	Inspection INTEGER NOT NULL DEFAULT 0);
CREATE INDEX StormMeterReadingMeter ON StormMeterReading (StormMeter, ReadingDateTime);

-- Meter reading routes: the route and sequence an address's meter position is read in.
CREATE TABLE Route (RouteKey INTEGER PRIMARY KEY, RouteId TEXT NOT NULL DEFAULT '', Description TEXT NOT NULL DEFAULT '');
CREATE TABLE RouteAddresses (
	RouteAddressesKey INTEGER PRIMARY KEY,
	Route INTEGER NOT NULL DEFAULT 1 REFERENCES Route (RouteKey),
	Address INTEGER NOT NULL DEFAULT 1 REFERENCES Address (AddressKey),
	Position INTEGER NOT NULL DEFAULT 0,
	SequenceNumber INTEGER NOT NULL DEFAULT 0);
CREATE INDEX RouteAddressesAddress ON RouteAddresses (Address, Position);

-- Null records of the Billing, asset and route tables
INSERT INTO ServiceDistrict (Code) VALUES (' ');
INSERT INTO AccountClass (Code) VALUES (' ');
INSERT INTO ServiceClass1 (Code) VALUES (' ');
INSERT INTO ServiceClass2 (Code) VALUES (' ');
INSERT INTO BillingCycle (Code) VALUES (' ');
INSERT INTO AccountGroup (Code) VALUES (' ');
INSERT INTO AccountSubgroup (Code) VALUES (' ');
INSERT INTO ServiceDefinition (ServiceDefinitionKey) VALUES (1);
INSERT INTO ServiceField (ServiceFieldKey) VALUES (1);
INSERT INTO ServiceFieldValue (ServiceFieldValueKey) VALUES (1);
INSERT INTO ServiceOptions (ServiceOptionsKey) VALUES (1);
INSERT INTO GarbageField (GarbageFieldKey) VALUES (1);
INSERT INTO GarbageItem (GarbageItemKey) VALUES (1);
INSERT INTO QuantityField (QuantityFieldKey) VALUES (1);
INSERT INTO QuantityItem (QuantityItemKey) VALUES (1);
INSERT INTO AddressService (AddressServiceKey) VALUES (1);
INSERT INTO AddressServicePosition (AddressServicePositionKey) VALUES (1);
INSERT INTO AddressAccountFields (AddressAccountFieldsKey) VALUES (1);
INSERT INTO Account (AccountKey) VALUES (1);
INSERT INTO AccountService (AccountServiceKey) VALUES (1);
INSERT INTO DelinquencyHistory (DelinquencyHistoryKey) VALUES (1);
INSERT INTO LineItemPendingStates (LineItemPendingStatesKey, IsPending) VALUES (1, 'N');
INSERT INTO SubArea (Code) VALUES (' ');
INSERT INTO District (Code) VALUES (' ');
INSERT INTO Location (Code) VALUES (' ');
INSERT INTO WaterArea (Code) VALUES (' ');
INSERT INTO WaterSubArea (Code) VALUES (' ');
INSERT INTO WaterDistrict (Code) VALUES (' ');
INSERT INTO WaterLocation (Code) VALUES (' ');
INSERT INTO SewerArea (Code) VALUES (' ');
INSERT INTO SewerSubArea (Code) VALUES (' ');
INSERT INTO SewerDistrict (Code) VALUES (' ');
INSERT INTO SewerLocation (Code) VALUES (' ');
INSERT INTO StormArea (Code) VALUES (' ');
INSERT INTO StormSubArea (Code) VALUES (' ');
INSERT INTO StormDistrict (Code) VALUES (' ');
INSERT INTO StormLocation (Code) VALUES (' ');
INSERT INTO UnitType (Code) VALUES (' ');
INSERT INTO ReadingSource (Code) VALUES (' ');
INSERT INTO ReadingReason (Code) VALUES (' ');
INSERT INTO ReaderCode (Code) VALUES (' ');
INSERT INTO ProblemCode (Code) VALUES (' ');
INSERT INTO AssetType (AssetType) VALUES (1);
INSERT INTO Asset (AssetKey) VALUES (1);
INSERT INTO AssetLocation (AssetLocationKey) VALUES (1);
INSERT INTO LocationHistory (LocationHistoryKey) VALUES (1);
INSERT INTO MeterReader (MeterReaderKey) VALUES (1);
INSERT INTO WaterMeterReading (ReadingKey) VALUES (1);
INSERT INTO SewerMeterReading (ReadingKey) VALUES (1);
INSERT INTO StormMeterReading (ReadingKey) VALUES (1);
INSERT INTO Route (RouteKey) VALUES (1);
INSERT INTO RouteAddresses (RouteAddressesKey) VALUES (1);

-- The codes and definitions a service is chosen from
INSERT INTO ServiceDistrict (Code, Description) VALUES ('CITY', 'City'), ('RUR', 'Rural');
INSERT INTO AccountClass (Code, Description) VALUES ('RES', 'Residential'), ('COM', 'Commercial');
INSERT INTO ServiceClass1 (Code, Description) VALUES ('STD', 'Standard'), ('LIFE', 'Lifeline');
INSERT INTO ServiceClass2 (Code, Description) VALUES ('IN', 'Inside city limits'), ('OUT', 'Outside city limits');
INSERT INTO BillingCycle (Code, Description) VALUES ('M1', 'Monthly, cycle 1'), ('M2', 'Monthly, cycle 2');
INSERT INTO AccountGroup (Code, Description) VALUES ('GEN', 'General');
INSERT INTO AccountSubgroup (Code, Description) VALUES ('GEN', 'General');
INSERT INTO AssetType (AssetType, Description, Class, ComponentMoniker, SystemType, Installable) VALUES
	(2, 'Register', 2, 'Welririx.AssetManagement.Asset', 'N', 'Y'),
	(3, 'Meter', 2, 'Welririx.AssetManagement.Asset', 'N', 'Y'),
	(4, 'Metered connection', 2, 'Welririx.AssetManagement.Asset', 'N', 'Y'),
	(5, 'Metered field assessment', 1, 'Welririx.AssetManagement.Asset', 'N', 'N'),
	(6, 'Inspectable field assessment', 1, 'Welririx.AssetManagement.Asset', 'N', 'N'),
	(7, 'Estimated water meter', 2, 'Welririx.AssetManagement.Asset', 'N', 'Y'),
	(8, 'Tea inline', 2, 'Welririx.AssetManagement.Asset', 'N', 'Y'),
	(9, 'Water meter', 2, 'Welririx.AssetManagement.Water.WaterMeter', 'Y', 'Y'),
	(10, 'Sewer meter', 2, 'Welririx.AssetManagement.Sewer.SewerMeter', 'Y', 'Y'),
	(11, 'Storm meter', 2, 'Welririx.AssetManagement.Storm.StormMeter', 'Y', 'Y'),
	(12, 'Quantity', 1, 'Welririx.AssetManagement.Asset', 'N', 'N'),
	(13, 'Garbage service', 1, 'Welririx.AssetManagement.Asset', 'N', 'N'),
	(14, 'Time and materials', 1, 'Welririx.AssetManagement.Asset', 'N', 'N'),
	(15, 'Collections', 1, 'Welririx.AssetManagement.Asset', 'N', 'N'),
	(16, 'Note', 1, 'Welririx.AssetManagement.Asset', 'N', 'N'),
	(17, 'Waste container', 1, 'Welririx.AssetManagement.Asset', 'N', 'Y');
INSERT INTO ServiceDefinition (ServiceDefinitionKey, Service, ServiceCategory) VALUES
	(2, 'WATER', 1), (3, 'GARBAGE', 1), (4, 'IRRIGATION', 1), (5, 'WATER ACCOUNT FEE', 2);
-- Water: metered (water meter), the meter size a choice of allowed values.
INSERT INTO ServiceField (ServiceFieldKey, Title, DefaultValue, IsValidateValue) VALUES
	(2, 'Meter size (in)', 0.75, 'Y'), (3, 'Dwelling units', 1, 'N');
INSERT INTO ServiceFieldValue (ServiceFieldValueKey, ServiceField, Value) VALUES
	(2, 2, 0.625), (3, 2, 0.75), (4, 2, 1), (5, 2, 1.5), (6, 2, 2);
INSERT INTO ServiceOptions (ServiceOptionsKey, ServiceDefinition, ServiceDistrict, Class, ServiceType, Availability, AssetType,
	ServiceClass1, ServiceClass2, IsForBuilders, IsForOwners, IsForTenants, ConsumptionPercentage, ServiceField1, ServiceField2) VALUES
	(2, 2, 'CITY', 'RES', 1, 2, 9, 'STD', 'IN', 'Y', 'Y', 'Y', 100, 2, 3);
-- Garbage: one garbage field and its containers.
INSERT INTO ServiceOptions (ServiceOptionsKey, ServiceDefinition, ServiceDistrict, Class, ServiceType, Availability, AssetType,
	ServiceClass1, IsForOwners, IsForTenants, ConsumptionPercentage) VALUES
	(3, 3, 'CITY', 'RES', 3, 1, 13, 'STD', 'Y', 'Y', 100);
INSERT INTO GarbageField (GarbageFieldKey, ServiceOptions, Title, Description, Contents) VALUES
	(2, 3, 'Refuse', 'Weekly pickup', 'Household waste');
INSERT INTO GarbageItem (GarbageItemKey, GarbageField, Capacity, CapacityUOM, MinimumQuantity, MaximumQuantity, DefaultQuantity) VALUES
	(2, 2, 64, 'GAL', 1, 3, 1), (3, 2, 96, 'GAL', 0, 2, 0), (4, 2, 32, 'GAL', 0, 0, 0);
-- Irrigation: a quantity service, offered for preview (the accounts at the address are asked about).
INSERT INTO ServiceOptions (ServiceOptionsKey, ServiceDefinition, ServiceDistrict, Class, ServiceType, Availability, AssetType,
	ServiceClass1, IsForOwners, ConsumptionPercentage) VALUES
	(4, 4, 'CITY', 'RES', 3, 3, 12, 'STD', 'Y', 100);
INSERT INTO QuantityField (QuantityFieldKey, ServiceOptions, Title, Description) VALUES
	(2, 4, 'Irrigation zones', 'Landscape watering');
INSERT INTO QuantityItem (QuantityItemKey, QuantityField, Title, Description, MinumumQuantity, MaximumQuantity, DefaultQuantity) VALUES
	(2, 2, 'Drip zones', 'Drip lines', 0, 10, 1), (3, 2, 'Spray zones', 'Sprinklers', 0, 0, 0);
-- An account-based service: refused at addresses.
INSERT INTO ServiceOptions (ServiceOptionsKey, ServiceDefinition, ServiceDistrict, Class, ServiceType, Availability, AssetType) VALUES
	(5, 5, 'CITY', 'RES', 3, 2, 16);
-- Sewer cleaning: time and materials, billed by service positions (the asset positions of its type at the address).
INSERT INTO ServiceDefinition (ServiceDefinitionKey, Service, ServiceCategory) VALUES (6, 'SEWER CLEANING', 1);
INSERT INTO ServiceOptions (ServiceOptionsKey, ServiceDefinition, ServiceDistrict, Class, ServiceType, Availability, AssetType,
	ServiceClass1, IsForOwners, ConsumptionPercentage) VALUES
	(6, 6, 'CITY', 'RES', 3, 1, 14, 'STD', 'Y', 100);

-- A metered address to try the services on: account settings, an owner's account in effect, a
-- water meter installed at position 1 (with readings before and since its installation) on a route.
INSERT INTO Address (AddressKey, AddressID, Version, IsCurrent, EffectiveDate, Type, StreetNumber, StreetName, Suffix, City, State, ZIP)
	VALUES (2, 2, 1, 'Y', '2020-01-01 00:00:00', 'A', '1', 'Reservoir', 'RD', 'Waterford', 'CA', '95386');
INSERT INTO AddressAccountFields (AddressAccountFieldsKey, Address, BillingCycle, Area, AccountClass, AccountGroup, AccountSubgroup, MaxActiveOwners, MaxActiveTenants)
	VALUES (2, 2, 'M1', 'DT', 'RES', 'GEN', 'GEN', 1, 2);
INSERT INTO Account (AccountKey, AccountID, Address, Role, Status) VALUES (2, 'A-1001', 2, 'OWNER', 2);
INSERT INTO UnitType (Code, Description, Configuration) VALUES ('PD58', '5/8 in positive displacement', 0), ('CMP3', '3 in compound (high and low)', 1);
INSERT INTO WaterArea (Code, Description) VALUES ('NORTH', 'North service area'), ('SOUTH', 'South service area');
INSERT INTO WaterDistrict (Code, Description) VALUES ('PZ1', 'Pressure zone 1');
INSERT INTO ReadingSource (Code, Description) VALUES ('HH', 'Handheld'), ('AMR', 'Radio read'), ('EST', 'Estimated');
INSERT INTO ReadingReason (Code, Description) VALUES ('CYC', 'Cycle read'), ('INS', 'Installation'), ('TST', 'Bench test');
INSERT INTO ReaderCode (Code, Description) VALUES ('OK', 'Read normally'), ('LID', 'Lid stuck');
INSERT INTO ProblemCode (Code, Description) VALUES ('LEAK', 'Leak suspected'), ('DOG', 'Dog in yard');
INSERT INTO MeterReader (MeterReaderKey, Name) VALUES (2, 'J. Rivera');
INSERT INTO Asset (AssetKey, ID, AssetType, Area, District, MapNumber, UnitType, InstalledDate)
	VALUES (2, 'WM-1001', 9, 'NORTH', 'PZ1', 'M-12', 'PD58', '2020-03-15 10:00:00');
INSERT INTO AssetLocation (AssetLocationKey, Address, AssetType, Position, Area, District, MapNumber)
	VALUES (2, 2, 9, 1, 'NORTH', 'PZ1', 'M-12'), (3, 2, 14, 1, '', '', '');
INSERT INTO LocationHistory (LocationHistoryKey, Asset, Address, Position, InstalledDate) VALUES (2, 2, 2, 1, '2020-03-15 10:00:00');
INSERT INTO WaterMeterReading (ReadingKey, WaterMeter, ReadingDateTime, ReadBy, Source, Reason, ReaderCode, ProblemCode,
	Reading, Usage, BillableUsage, IsEstimate, IsInitial, IsCycle, IsReadyToBill, FieldNotes) VALUES
	(2, 2, '2020-01-10 09:00:00', 2, 'HH', 'TST', 'OK', ' ', 0, 0, 0, 'N', 'N', 'N', 'N', 'Bench test before installation'),
	(3, 2, '2020-03-15 10:00:00', 2, 'HH', 'INS', 'OK', ' ', 0, 0, 0, 'N', 'Y', 'N', 'N', 'Installed'),
	(4, 2, '2020-04-15 08:30:00', 2, 'AMR', 'CYC', 'OK', ' ', 12.5, 12.5, 12.5, 'N', 'N', 'Y', 'Y', ''),
	(5, 2, '2020-05-15 08:45:00', 2, 'AMR', 'CYC', 'LID', 'LEAK', 31, 18.5, 18.5, 'N', 'N', 'Y', 'Y', 'High usage, leak card left'),
	(6, 2, '2020-06-15 08:40:00', 2, 'EST', 'CYC', ' ', ' ', 43, 12, 12, 'Y', 'N', 'Y', 'N', '');
INSERT INTO Route (RouteKey, RouteId, Description) VALUES (2, 'R-01', 'North route 1');
INSERT INTO RouteAddresses (RouteAddressesKey, Route, Address, Position, SequenceNumber) VALUES (2, 2, 2, 1, 10);
