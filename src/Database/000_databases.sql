-- The program's databases and their character set; later files add the tables.
CREATE DATABASE IF NOT EXISTS zallavo CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE DATABASE IF NOT EXISTS zallavo_gh CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE DATABASE IF NOT EXISTS zallavo_sh CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE DATABASE IF NOT EXISTS zallavo_sensor CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
ALTER DATABASE zallavo CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
ALTER DATABASE zallavo_gh CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
ALTER DATABASE zallavo_sh CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
ALTER DATABASE zallavo_sensor CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
