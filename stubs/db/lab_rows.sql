-- Sample rows for the lab tables of db/ on the local PostgreSQL that stands in for the lab's
-- SQL Server database: three hospitals linked as MSSQL (11100022 has no orders) and the order
-- source server (the local database ocsorder, loaded from order_source.sql).
INSERT INTO ADMP VALUES ('01', '서울'), ('02', '부산');
INSERT INTO ACMP VALUES ('11100011', '가나병원', '01'), ('11100022', '다라의원', '02'), ('11100033', '마바병원', '01');
INSERT INTO A45MP VALUES ('11100011', 'MSSQL'), ('11100022', 'MSSQL'), ('11100033', 'MSSQL');
INSERT INTO AEMP VALUES ('MSSQL', 'ocs', 'ocs', 'ocsorder', '127.0.0.1');
