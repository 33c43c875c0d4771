CREATE TABLE users (Id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, lname TEXT, email TEXT, pass TEXT, gender TEXT, contact TEXT, dp TEXT, Matric INT, Intermediate INT);
CREATE TABLE universities (Id INTEGER PRIMARY KEY AUTOINCREMENT, uniName TEXT, degree1 TEXT, degree2 TEXT, degree3 TEXT, degree1info TEXT, degree2info TEXT, degree3info TEXT, city TEXT);
CREATE TABLE comments (Id INTEGER PRIMARY KEY AUTOINCREMENT, description TEXT, userId INT REFERENCES users(Id));
