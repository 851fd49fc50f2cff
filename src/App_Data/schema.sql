CREATE TABLE PersonTable (
    person_ID INTEGER NOT NULL PRIMARY KEY,
    name NVARCHAR(50) NOT NULL,
    gender NCHAR(10) NOT NULL,
    age INTEGER NOT NULL,
    condition INTEGER NOT NULL
);
CREATE TABLE PositionTable (
    position_ID INTEGER NOT NULL PRIMARY KEY,
    person_ID INTEGER NOT NULL,
    long FLOAT NOT NULL,
    lat FLOAT NOT NULL,
    date_time DATETIME NULL
);
CREATE TABLE UserTable (
    user_ID INTEGER NOT NULL PRIMARY KEY,
    username NVARCHAR(50) NOT NULL,
    password NVARCHAR(50) NOT NULL,
    access_level NVARCHAR(50) NOT NULL
);
