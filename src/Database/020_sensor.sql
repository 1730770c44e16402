-- The sensor database, read with plain MySQL SQL (MainFrm.MarkerTree.cs/SpacingAnalysis.cs): one table per sensor layer
-- of sensorConfig.xml (MarkerLayer tableName), newest reading per EqtID by RecordDate/CollectTime.
-- Table Data_3a keeps its reading in InstantValue, every other table in CollectValue.
USE zallavo_sensor;

CREATE TABLE IF NOT EXISTS Data_1a (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  EqtID VARCHAR(50) NOT NULL,
  RecordDate DATE,
  RecordTime TIME,
  CollectTime DATETIME,
  CollectValue DOUBLE,
  KEY ix_data_1a_eqtid (EqtID)
);
CREATE TABLE IF NOT EXISTS Data_3a (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  EqtID VARCHAR(50) NOT NULL,
  RecordDate DATE,
  RecordTime TIME,
  CollectTime DATETIME,
  InstantValue DOUBLE,
  KEY ix_data_3a_eqtid (EqtID)
);
