-- Administration screens: the link of departments to roles (FrmRegionRoleMgr), which the given SQL
-- does not name. Re-runnable.
USE zallavo;
CREATE TABLE IF NOT EXISTS raldeza_regionrole (
  id INT AUTO_INCREMENT PRIMARY KEY,
  regionid INT NOT NULL,
  roleid INT NOT NULL,
  UNIQUE KEY uq_regionrole (regionid, roleid)
);
