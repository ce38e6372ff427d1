-- Tables of the NetDiskPRJ data layer (PostgreSQL in place of the original SQL Server).
CREATE TABLE Apslogrec (seq_id serial PRIMARY KEY, user_id varchar(50), log_time timestamp NOT NULL, log_text varchar(500));
CREATE TABLE TaxEntity (FEntityNo varchar(50) PRIMARY KEY, FEntityName varchar(200), FShortName varchar(100), FSerialNo varchar(100), FStartDate date,
  FUnitLeader varchar(50), FUnitTel varchar(50), FLinker varchar(50), FLinkerMobile varchar(50), FLinkerTel varchar(50), FAppVer varchar(50), FDBVer varchar(50));
CREATE TABLE PrvUser (FLogID varchar(50) PRIMARY KEY, FUserName varchar(100), FPassword varchar(100), FVersion varchar(50), FIPAddr varchar(50), FLoginTime timestamp);
CREATE TABLE PrvGroup (FGroupNo varchar(50) PRIMARY KEY, FGroupName varchar(100));
CREATE TABLE PrvUserGroup (FLogID varchar(50), FGroupNo varchar(50), PRIMARY KEY (FLogID, FGroupNo));
CREATE TABLE PrvGrpMenu (FGroupNo varchar(50), FMenuItemName varchar(100), PRIMARY KEY (FGroupNo, FMenuItemName));
CREATE TABLE PrvAllowData (FLogID varchar(50), FDataType varchar(50), FDataValue varchar(100), PRIMARY KEY (FLogID, FDataType, FDataValue));
CREATE TABLE Apscattbl (aps_tnam varchar(50) PRIMARY KEY, aps_tlabl varchar(100));
CREATE TABLE Apscatcol (aps_tnam varchar(50), aps_cnam varchar(50), aps_clabl varchar(100), aps_track boolean NOT NULL DEFAULT false, PRIMARY KEY (aps_tnam, aps_cnam));
CREATE TABLE InfoUpdateFieldLog (FID serial PRIMARY KEY, FProjectID varchar(50), FTableName varchar(50), FFieldName varchar(50), FOldValue text, FNewValue text,
  FLogID varchar(50), FUpdateTime timestamp NOT NULL);
CREATE TABLE SysBillList (FBillNo varchar(50) PRIMARY KEY, FBillName varchar(100));
CREATE TABLE SysParam (FParamType varchar(50), FParamNo varchar(50), FParamName varchar(100), FParamValue varchar(200), PRIMARY KEY (FParamType, FParamNo));
CREATE TABLE SmallFundYearBal (FYear numeric(4) PRIMARY KEY, FBalAmount numeric(18, 2));
CREATE TABLE RptTemplateClass (FRptTemplateClassNo varchar(50) PRIMARY KEY, FRptTemplateClassName varchar(100), FStdTemplateFileName varchar(200));
CREATE TABLE RptTemplate (FRptTemplateID serial PRIMARY KEY, FRptTemplateClassNo varchar(50), FFilename varchar(200), FContent bytea);
