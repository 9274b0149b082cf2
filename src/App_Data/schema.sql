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
