CREATE DATABASE IF NOT EXISTS dbTest CHARACTER SET utf8mb4;
CREATE TABLE IF NOT EXISTS dbTest.tblPerson (
    Code varchar(20),
    FirstName varchar(50),
    LastName varchar(50),
    Mobile varchar(20)
) CHARACTER SET utf8mb4;
