-- Stand-in for the hospitals' order source (the outside EMR's SQL Server database): the one table
-- that clsSELVONIX.sbGetOrder reads, with sample orders dated from today back two days.
-- APLY_YN is the applied status: '' not yet applied, 'Y' applied.
CREATE TABLE OCS_ORDER (
    OCSCUCD VARCHAR(8), OCSWDAT VARCHAR(8), OCSCHDT VARCHAR(8), OCSFIL1 VARCHAR(20), OCSFIL2 VARCHAR(20),
    OCSFIL3 VARCHAR(20), OCSKSEQ VARCHAR(20), OCSHGCD VARCHAR(20), OCSHGNM VARCHAR(50), OCSSBNO VARCHAR(10),
    OCSMGCD VARCHAR(20), OCSKCCD VARCHAR(20), OCSKCNM VARCHAR(50), OCSPTNM VARCHAR(50), JNID VARCHAR(20),
    PTNT_PRSN_NO VARCHAR(20), OCSSEXX VARCHAR(1), OCSAGEE VARCHAR(5), OCSCHNO VARCHAR(20), OCSJKNM VARCHAR(50),
    OCSMENM VARCHAR(50), OCSWARD VARCHAR(20), OCSCHNU VARCHAR(5), OCSPIDT VARCHAR(8), OCSPNW1 VARCHAR(20),
    OCSPND1 VARCHAR(20), HOSP_NO VARCHAR(8), HOSP_NM VARCHAR(50), APLY_YN VARCHAR(1) DEFAULT ''
);

CREATE FUNCTION D(n INT) RETURNS VARCHAR AS $$ SELECT to_char(current_date - n, 'YYYYMMDD') $$ LANGUAGE SQL;

INSERT INTO OCS_ORDER VALUES
 ('11100011', D(0), D(0), 'R001', 'S1', 'N', '1', 'CBC',  '혈액검사', '1', 'M01', 'B1', 'EDTA', '홍길동', '8001017', '800101-1', 'M', '46', 'C0001', '내과', '김의사', 'W1', '1', D(0), '0',    '0', '11100011', '가나병원', ''),
 ('11100011', D(1), D(1), 'R002', 'S1', 'N', '2', 'GLU',  '혈당',     '1', 'M02', 'S1', 'SST',  '김영희', '9002022', '900202-2', 'F', '36', 'C0002', '외과', '이의사', 'W2', '2', D(1), '120',  '0', '11100011', '가나병원', 'Y'),
 ('11100011', D(2), D(2), 'R003', 'S2', 'Y', '3', 'ALT',  '간기능',   '2', 'M03', 'S1', 'SST',  '박철수', '7003031', '700303-1', 'M', '',   'C0003', '내과', '김의사', '',   '',  D(2), '0',    '5', '11100011', '가나병원', ''),
 ('11100033', D(1), D(1), 'R101', 'S1', 'N', '1', 'HBA1C','당화혈색소','1','M01', 'B1', 'EDTA', '최민수', '8504041', '850404-1', 'M', '41', 'C1001', '내과', '정의사', 'W3', '1', D(1), '0',    '0', '11100033', '마바병원', ''),
 ('11100033', D(0), D(0), 'R102', 'S1', 'N', '2', 'TSH',  '갑상선',   '1', 'M02', 'S1', 'SST',  '윤지아', '12345',   '950505-2', 'F', '31', 'C1002', '내과', '정의사', 'W3', '1', D(0), '0',    '0', '11100033', '마바병원', '');
DROP FUNCTION D;
