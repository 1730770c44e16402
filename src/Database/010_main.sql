-- The main database: every table and column the program's SQL names (run through the Oracle-client
-- stand-in in sql_mode ORACLE), the to_date function and user_tab_columns view that stand in for
-- Oracle's, and the one administrator account (admin/admin).
USE zallavo;
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

-- Users, roles and resources (the live scheme, SYSNAME='GHFX'). A user's role is
-- raldeza_userroletest.ROLE = raldeza_userinfotest.RID; GID is the comma list of granted resource
-- names (MainFrm.MenuPermissions.cs MenuSet/RigthMenuSet test them by IndexOf); PASSWORD is Utility.MD5Encrypt2.
CREATE TABLE IF NOT EXISTS raldeza_userinfotest (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  USERNAME VARCHAR(50) NOT NULL,
  PASSWORD VARCHAR(64),
  RID INT,
  SYSNAME VARCHAR(20) DEFAULT 'GHFX',
  UNIQUE KEY uq_userinfotest_username (USERNAME)
);
CREATE TABLE IF NOT EXISTS raldeza_userroletest (
  ROLE INT AUTO_INCREMENT PRIMARY KEY,
  NT VARCHAR(100) NOT NULL,
  GID VARCHAR(4000),
  SYSNAME VARCHAR(20) DEFAULT 'GHFX',
  UNIQUE KEY uq_userroletest_nt (NT, SYSNAME)
);
CREATE TABLE IF NOT EXISTS raldeza_userresctest (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RESC VARCHAR(100) NOT NULL,
  SYSNAME VARCHAR(20) DEFAULT 'GHFX',
  UNIQUE KEY uq_userresctest_resc (RESC, SYSNAME)
);

-- The older user/role/permission/resource and region scheme (FrmPermMgr, FrmRegionMgr,
-- MainFrm.LayerTree.cs configResource and insertControlToDatabase).
CREATE TABLE IF NOT EXISTS raldeza_oper (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS raldeza_perm (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100),
  oid INT
);
CREATE TABLE IF NOT EXISTS raldeza_resc (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100),
  aid INT,
  pname VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS raldeza_role (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100),
  pid INT
);
CREATE TABLE IF NOT EXISTS raldeza_permresc (
  permid INT NOT NULL,
  rescid INT NOT NULL,
  PRIMARY KEY (permid, rescid)
);
CREATE TABLE IF NOT EXISTS raldeza_userstatus (
  id INT AUTO_INCREMENT PRIMARY KEY,
  username VARCHAR(50),
  rid INT
);
CREATE TABLE IF NOT EXISTS raldeza_regiontype (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100),
  parent INT DEFAULT -1
);
CREATE TABLE IF NOT EXISTS raldeza_region (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100),
  parent INT DEFAULT -1,
  rid INT
);

-- Operation log (FrmLogOper joins LOGOPER to raldeza_funclist.OPERID) and the error log
-- (PatrolLog: insert into 日志管理 values(logtime,message,source,stacktrace,targetsite), in this order;
-- logtime arrives as DateTime.Now.ToString(), so it is kept as text).
CREATE TABLE IF NOT EXISTS raldeza_funclist (
  OPERID INT AUTO_INCREMENT PRIMARY KEY,
  OPERNAME VARCHAR(100) NOT NULL,
  UNIQUE KEY uq_funclist_opername (OPERNAME)
);
CREATE TABLE IF NOT EXISTS raldeza_loginfo (
  LOGID INT AUTO_INCREMENT PRIMARY KEY,
  LOGDATE DATETIME,
  LOGUSERNAME VARCHAR(50),
  LOGOPER INT,
  NT VARCHAR(500)
);
CREATE TABLE IF NOT EXISTS 日志管理 (
  LOGTIME VARCHAR(50),
  MESSAGE VARCHAR(4000),
  SOURCE VARCHAR(500),
  STACKTRACE TEXT,
  TARGETSITE VARCHAR(1000)
);

-- Document trees (GKT1, HFS, PATM route/fittings/statistic). NODEID is generated and read back
-- with max(NODEID); select * results are read by position (0 NODEID, 2 NODENAME, 3 NODEPATH).
-- NODETYPE 0 file, 1 folder, 2 project; NODESIGN the user who added the node.
CREATE TABLE IF NOT EXISTS raldeza_gkt1 (
  NODEID INT AUTO_INCREMENT PRIMARY KEY,
  NODEPID INT,
  NODENAME VARCHAR(255),
  NODEPATH VARCHAR(1000),
  NODETYPE INT,
  NODESIGN VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS raldeza_hfs LIKE raldeza_gkt1;
CREATE TABLE IF NOT EXISTS raldeza_patm_route LIKE raldeza_gkt1;
CREATE TABLE IF NOT EXISTS raldeza_patm_fittings LIKE raldeza_gkt1;
CREATE TABLE IF NOT EXISTS raldeza_patm_statistic LIKE raldeza_gkt1;

-- Patrol (EMS): workers, tasks, the markers of a task, positions, reported events, detectors and
-- their log. TASKINFO.DBID is made by the program (yyyymmdd*100+n); select * from MARK_TASK is
-- shown by position (DBID, CHECKTIME, IS_CHECKED, MARK_ID, TASK_ID).
CREATE TABLE IF NOT EXISTS PATROLER (
  DBID INT AUTO_INCREMENT PRIMARY KEY,
  USERNAME VARCHAR(50),
  SEX VARCHAR(10),
  AGE INT,
  PHONENUM VARCHAR(30),
  ACCOUNTSTATE VARCHAR(20) DEFAULT 'OFFLINE',
  PASSWORD VARCHAR(64)
);
CREATE TABLE IF NOT EXISTS TASKINFO (
  DBID BIGINT PRIMARY KEY,
  TASKSTATE VARCHAR(20),
  USERNAME VARCHAR(50),
  STREET VARCHAR(200),
  DEPLOYTIME DATETIME,
  FINISHTIME DATETIME,
  DESCIRPTION VARCHAR(1000),
  PATROLER_ID INT
);
CREATE TABLE IF NOT EXISTS MARK_TASK (
  DBID INT AUTO_INCREMENT PRIMARY KEY,
  CHECKTIME DATETIME,
  IS_CHECKED INT DEFAULT 0,
  MARK_ID VARCHAR(50),
  TASK_ID BIGINT
);
CREATE TABLE IF NOT EXISTS `POSITION` (
  DBID INT AUTO_INCREMENT PRIMARY KEY,
  PATROLER_ID INT,
  LONGITUDE DOUBLE,
  LATITUDE DOUBLE
);
CREATE TABLE IF NOT EXISTS ACCIDENT (
  DBID INT AUTO_INCREMENT PRIMARY KEY,
  ACCIDENTTIME DATETIME,
  `DESCRIBE` VARCHAR(1000),
  LATITUDE DOUBLE,
  LOCALE VARCHAR(200),
  LONGITUDE DOUBLE,
  PATROLERNAME VARCHAR(50),
  PATROLER_ID INT,
  TASK_ID BIGINT,
  RESULT VARCHAR(1000)
);
CREATE TABLE IF NOT EXISTS EQUIPMENT (
  DBID INT AUTO_INCREMENT PRIMARY KEY,
  DESCIRPTION VARCHAR(500),
  MACID VARCHAR(50),
  OWNER VARCHAR(50),
  STATUS VARCHAR(20) DEFAULT 'USING'
);
CREATE TABLE IF NOT EXISTS LOGINFO (
  DBID INT AUTO_INCREMENT PRIMARY KEY,
  EQUIPMENT VARCHAR(50),
  OPERATE VARCHAR(200),
  OPERATE_TIME DATETIME,
  USERNAME VARCHAR(50),
  PATROLER_ID INT
);

-- Electronic markers. Also the globe's 标识器 layer (FrmAddFlagBatch imports into it as a feature
-- dataset, Form_TaksManager/FrmFlagManagers look features up by LSSYS_ID), hence the WKT column
-- GEOMETRY and LSSYS_ID as the row id. 对象编号/对象类型/对象名称 are comma lists of pipe object ids
-- and PipelineType codes.
CREATE TABLE IF NOT EXISTS 标识器 (
  LSSYS_ID INT AUTO_INCREMENT PRIMARY KEY,
  编号 VARCHAR(50),
  标识器ID号 VARCHAR(50),
  标识器型号 VARCHAR(50),
  地面高程 DOUBLE,
  标识器埋深 DOUBLE,
  所属道路 VARCHAR(100),
  X坐标 DOUBLE,
  Y坐标 DOUBLE,
  使用状态 VARCHAR(20) DEFAULT '使用中',
  权属单位 VARCHAR(100),
  设计单位 VARCHAR(100),
  设计人姓名 VARCHAR(50),
  施工单位 VARCHAR(100),
  施工责任人 VARCHAR(50),
  施工监理 VARCHAR(100),
  监理责任人 VARCHAR(50),
  备注 VARCHAR(500),
  对象名称 VARCHAR(1000),
  对象编号 VARCHAR(1000),
  对象类型 VARCHAR(1000),
  模型路径 VARCHAR(500),
  GEOMETRY LONGTEXT
);

-- Oracle's TO_DATE for the masks the code passes ('yyyy-MM-dd', 'yyyy-mm-dd hh24:mi:ss'). Like
-- Oracle it takes '/' or '.' for '-'; because the code fills in culture-formatted dates
-- (DateTime.ToString, ToShortDateString), a month-first date (M/d/yyyy) and a trailing AM/PM are
-- read too. Created outside strict mode so that an unreadable date gives NULL, not an error.
DELIMITER //
CREATE OR REPLACE FUNCTION to_date(s VARCHAR(100), f VARCHAR(100)) RETURNS DATETIME DETERMINISTIC
BEGIN
  DECLARE v VARCHAR(100) DEFAULT TRIM(REPLACE(REPLACE(s, '/', '-'), '.', '-'));
  DECLARE m VARCHAR(100) DEFAULT LOWER(IFNULL(f, 'yyyy-mm-dd hh24:mi:ss'));
  IF s IS NULL THEN RETURN NULL; END IF;
  SET v = REGEXP_REPLACE(v, '^([0-9]{1,2})-([0-9]{1,2})-([0-9]{4})', '\\3-\\1-\\2');
  IF UPPER(v) REGEXP '[AP]M$' THEN RETURN STR_TO_DATE(v, '%Y-%m-%d %h:%i:%s %p'); END IF;
  SET m = REPLACE(REPLACE(m, '/', '-'), '.', '-');
  SET m = REPLACE(m, 'yyyy', '%Y');
  SET m = REPLACE(m, 'hh24', '%H');
  SET m = REPLACE(m, 'hh12', '%h');
  SET m = REPLACE(m, 'hh', '%h');
  SET m = REPLACE(m, 'mi', '%i');
  SET m = REPLACE(m, 'mm', '%m');
  SET m = REPLACE(m, 'dd', '%d');
  SET m = REPLACE(m, 'ss', '%s');
  RETURN STR_TO_DATE(v, m);
END//
DELIMITER ;

-- Oracle's user_tab_columns over the current database (FrmMDDictory reads COLUMN_NAME, DATA_TYPE,
-- DATA_LENGTH by TABLE_NAME).
CREATE OR REPLACE VIEW user_tab_columns AS
  SELECT TABLE_NAME, COLUMN_NAME, UPPER(DATA_TYPE) AS DATA_TYPE,
         COALESCE(CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, 7) AS DATA_LENGTH,
         ORDINAL_POSITION AS COLUMN_ID
  FROM information_schema.COLUMNS
  WHERE TABLE_SCHEMA = DATABASE();

-- The administrator: every resource name the code checks, one role granting them all, and the
-- account admin / admin (MD5 of the UTF-8 bytes, lower-case hex, as Utility.MD5Encrypt2).
INSERT IGNORE INTO raldeza_userresctest (RESC, SYSNAME) VALUES
('工单创建','GHFX'), ('事件编辑','GHFX'), ('清除分析','GHFX'), ('区域分析','GHFX'), ('缓冲区分析','GHFX'), ('附属物分析','GHFX'),
('无源淹没分析','GHFX'), ('视域分析','GHFX'), ('通视分析','GHFX'), ('可视域分析','GHFX'), ('可视包络分析','GHFX'), ('开挖分析','GHFX'),
('多边形开挖','GHFX'), ('挖方量分析','GHFX'), ('沿线开挖','GHFX'), ('创建隧道','GHFX'), ('隐藏隧道','GHFX'), ('删除隧道','GHFX'),
('拓扑分析','GHFX'), ('创建拓扑','GHFX'), ('上游分析','GHFX'), ('下游分析','GHFX'), ('流向分析','GHFX'), ('关阀分析','GHFX'),
('连通分析','GHFX'), ('爆管分析','GHFX'), ('断面分析','GHFX'), ('横断面分析','GHFX'), ('纵断面分析','GHFX'), ('道路断面分析','GHFX'),
('基线剖面分析','GHFX'), ('绘制区域统计','GHFX'), ('绘制区域管线长度统计','GHFX'), ('绘制区域阀门数量统计','GHFX'), ('绘制区域井盖数量统计','GHFX'), ('绘制区域管径分段统计','GHFX'),
('绘制区域埋深分段统计','GHFX'), ('绘制区域管径分类统计','GHFX'), ('绘制区域材质分类统计','GHFX'), ('绘制区域附属物分类统计','GHFX'), ('绘制区域标识器分类统计','GHFX'), ('全区域统计','GHFX'),
('全区域管线长度统计','GHFX'), ('全区域阀门数量统计','GHFX'), ('全区域井盖数量统计','GHFX'), ('全区域管径分段统计','GHFX'), ('全区域埋深分段统计','GHFX'), ('全区域管径分类统计','GHFX'),
('全区域材质分类统计','GHFX'), ('全区域附属物分类统计','GHFX'), ('全区域标识器分类统计','GHFX'), ('查询','GHFX'), ('空间查询','GHFX'), ('编号查询','GHFX'),
('坐标查询','GHFX'), ('管径查询','GHFX'), ('材质查询','GHFX'), ('基本查询','GHFX'), ('复合查询','GHFX'), ('关联查询','GHFX'),
('关键字查询','GHFX'), ('附属物查询','GHFX'), ('标注','GHFX'), ('标高标注','GHFX'), ('管径标注','GHFX'), ('埋深标注','GHFX'),
('坐标标注','GHFX'), ('距离标注','GHFX'), ('自定义标注','GHFX'), ('扯旗标注','GHFX'), ('坡度标注','GHFX'), ('属性标注','GHFX'),
('标注管理','GHFX'), ('飞行','GHFX'), ('自定义飞行','GHFX'), ('飞行到目标点','GHFX'), ('绕中心点飞行','GHFX'), ('绕眼睛飞行','GHFX'),
('编辑','GHFX'), ('平移对象','GHFX'), ('升降对象','GHFX'), ('旋转对象','GHFX'), ('连接管段','GHFX'), ('导出文件','GHFX'),
('前进','GHFX'), ('后退','GHFX'), ('量算','GHFX'), ('水平距离','GHFX'), ('垂直距离','GHFX'), ('空间距离','GHFX'),
('地表距离','GHFX'), ('高度量算','GHFX'), ('水平面积','GHFX'), ('地表面积','GHFX'), ('权限管理','GHFX'), ('用户管理','GHFX'),
('角色管理','GHFX'), ('资源管理','GHFX'), ('角色授权','GHFX'), ('用户授权','GHFX'), ('密码修改','GHFX'), ('基础工具','GHFX'),
('地上模式','GHFX'), ('地下模式','GHFX'), ('行走模式','GHFX'), ('透明度设置','GHFX'), ('快速定位','GHFX'), ('图层管理','GHFX'),
('图例管理','GHFX'), ('全屏显示','GHFX'), ('导出图片','GHFX'), ('一键审核','GHFX'), ('红线审核','GHFX'), ('双屏对比','GHFX'),
('文档管理','GHFX'), ('基础管理','GHFX'), ('专题图审批','GHFX'), ('打印审批','GHFX'), ('拷贝审批','GHFX'), ('用户新增','GHFX'),
('用户删除','GHFX'), ('巡检员新增','GHFX'), ('巡检员编辑','GHFX'), ('巡检员注销','GHFX'), ('探测仪新增','GHFX'), ('探测仪删除','GHFX'),
('探测仪编辑','GHFX');
INSERT INTO raldeza_userroletest (NT, GID, SYSNAME)
  SELECT '管理员', '工单创建,事件编辑,清除分析,区域分析,缓冲区分析,附属物分析,无源淹没分析,视域分析,通视分析,可视域分析,可视包络分析,开挖分析,多边形开挖,挖方量分析,沿线开挖,创建隧道,隐藏隧道,删除隧道,拓扑分析,创建拓扑,上游分析,下游分析,流向分析,关阀分析,连通分析,爆管分析,断面分析,横断面分析,纵断面分析,道路断面分析,基线剖面分析,绘制区域统计,绘制区域管线长度统计,绘制区域阀门数量统计,绘制区域井盖数量统计,绘制区域管径分段统计,绘制区域埋深分段统计,绘制区域管径分类统计,绘制区域材质分类统计,绘制区域附属物分类统计,绘制区域标识器分类统计,全区域统计,全区域管线长度统计,全区域阀门数量统计,全区域井盖数量统计,全区域管径分段统计,全区域埋深分段统计,全区域管径分类统计,全区域材质分类统计,全区域附属物分类统计,全区域标识器分类统计,查询,空间查询,编号查询,坐标查询,管径查询,材质查询,基本查询,复合查询,关联查询,关键字查询,附属物查询,标注,标高标注,管径标注,埋深标注,坐标标注,距离标注,自定义标注,扯旗标注,坡度标注,属性标注,标注管理,飞行,自定义飞行,飞行到目标点,绕中心点飞行,绕眼睛飞行,编辑,平移对象,升降对象,旋转对象,连接管段,导出文件,前进,后退,量算,水平距离,垂直距离,空间距离,地表距离,高度量算,水平面积,地表面积,权限管理,用户管理,角色管理,资源管理,角色授权,用户授权,密码修改,基础工具,地上模式,地下模式,行走模式,透明度设置,快速定位,图层管理,图例管理,全屏显示,导出图片,一键审核,红线审核,双屏对比,文档管理,基础管理,专题图审批,打印审批,拷贝审批,用户新增,用户删除,巡检员新增,巡检员编辑,巡检员注销,探测仪新增,探测仪删除,探测仪编辑', 'GHFX' FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM raldeza_userroletest WHERE NT = '管理员' AND SYSNAME = 'GHFX');
INSERT INTO raldeza_userinfotest (USERNAME, PASSWORD, RID, SYSNAME)
  SELECT 'admin', '21232f297a57a5a743894a0e4a801fc3', r.ROLE, 'GHFX' FROM raldeza_userroletest r
  WHERE r.NT = '管理员' AND r.SYSNAME = 'GHFX'
    AND NOT EXISTS (SELECT 1 FROM raldeza_userinfotest WHERE USERNAME = 'admin');
