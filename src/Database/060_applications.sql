-- 专题图/打印/拷贝 applications (FrmAPP submits, FrmAPPFORASK approves or rejects, FrmAPPregion lists the
-- reviewed ones). APPKIND is 专题图, 打印 or 拷贝; STATE is 待审核, then 已通过 or 未通过.
USE zallavo;
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

CREATE TABLE IF NOT EXISTS raldeza_application (
  APPID INT AUTO_INCREMENT PRIMARY KEY,
  APPKIND VARCHAR(20) NOT NULL,
  APPUSER VARCHAR(50),
  CONTENT VARCHAR(2000),
  APPTIME DATETIME,
  STATE VARCHAR(20) DEFAULT '待审核',
  REVIEWER VARCHAR(50),
  REVIEWTIME DATETIME,
  KEY ix_application_kind_state (APPKIND, STATE)
);
