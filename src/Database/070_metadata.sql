-- Metadata of the datasets (元数据基本管理 FrmMetadata keeps them, 元数据查询管理 FrmMetadataStat queries and
-- counts them): one record a dataset, with where it came from and who made it.
USE zallavo;
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

CREATE TABLE IF NOT EXISTS raldeza_metadata (
  MDID INT AUTO_INCREMENT PRIMARY KEY,
  DATASETNAME VARCHAR(100) NOT NULL,
  DATATYPE VARCHAR(50),
  COORDSYS VARCHAR(100),
  DATASOURCE VARCHAR(200),
  PRODUCER VARCHAR(100),
  PRODUCEDATE DATE,
  RECORDER VARCHAR(50),
  UPDATETIME DATETIME,
  REMARK VARCHAR(500),
  KEY ix_metadata_type (DATATYPE)
);
