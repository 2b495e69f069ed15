-- Bibliophil: Datenbankstruktur und Grunddaten für MySQL/MariaDB
-- Ausführen als Administrator: mysql -u root DATENBANK < CreateBibliophilDB_MySQL.sql

CREATE TABLE `lib_configuration` (
  `name` VARCHAR(32) NOT NULL PRIMARY KEY,
  `value` VARCHAR(255) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_applanguages` (
  `ID` INT NOT NULL PRIMARY KEY,
  `languageID` VARCHAR(8) NOT NULL DEFAULT '',
  `sortorder` INT NOT NULL DEFAULT 0,
  `name` VARCHAR(32) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_contenttypes` (
  `ID` INT NOT NULL PRIMARY KEY,
  `type` VARCHAR(32) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_mediatypes` (
  `ID` INT NOT NULL PRIMARY KEY,
  `type` VARCHAR(32) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_languages` (
  `ID` INT NOT NULL PRIMARY KEY,
  `sortorder` INT NOT NULL DEFAULT 0,
  `language` VARCHAR(32) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_categories` (
  `ID` INT NOT NULL PRIMARY KEY,
  `category` VARCHAR(64) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_translations` (
  `ID` INT NOT NULL PRIMARY KEY,
  `itemtypeID` INT NOT NULL DEFAULT 0,
  `itemID` INT NOT NULL DEFAULT 0,
  `languageID` VARCHAR(8) NOT NULL DEFAULT '',
  `notation` VARCHAR(64) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_keywords` (
  `ID` INT NOT NULL PRIMARY KEY,
  `deleted` TINYINT(1) NOT NULL DEFAULT 0,
  `keyword` VARCHAR(64) NOT NULL DEFAULT '',
  `creationDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `createdby` INT NOT NULL DEFAULT 0,
  `changeDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `changedby` INT NOT NULL DEFAULT 0,
  `deleteDate` DATETIME(6) NULL,
  `deletedby` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_keywordtranslations` (
  `ID` INT NOT NULL PRIMARY KEY,
  `itemID` INT NOT NULL DEFAULT 0,
  `languageID` VARCHAR(8) NOT NULL DEFAULT '',
  `deleted` TINYINT(1) NOT NULL DEFAULT 0,
  `notation` VARCHAR(64) NOT NULL DEFAULT '',
  `creationDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `createdby` INT NOT NULL DEFAULT 0,
  `changeDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `changedby` INT NOT NULL DEFAULT 0,
  `deleteDate` DATETIME(6) NULL,
  `deletedby` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_authors` (
  `ID` INT NOT NULL PRIMARY KEY,
  `deleted` TINYINT(1) NOT NULL DEFAULT 0,
  `firstname` VARCHAR(64) NOT NULL DEFAULT '',
  `lastname` VARCHAR(64) NOT NULL DEFAULT '',
  `title` VARCHAR(16) NOT NULL DEFAULT '',
  `creationDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `createdby` INT NOT NULL DEFAULT 0,
  `changeDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `changedby` INT NOT NULL DEFAULT 0,
  `deleteDate` DATETIME(6) NULL,
  `deletedby` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_owners` (
  `ID` INT NOT NULL PRIMARY KEY,
  `deleted` TINYINT(1) NOT NULL DEFAULT 0,
  `firstname` VARCHAR(64) NOT NULL DEFAULT '',
  `lastname` VARCHAR(64) NOT NULL DEFAULT '',
  `title` VARCHAR(16) NOT NULL DEFAULT '',
  `email` VARCHAR(32) NOT NULL DEFAULT '',
  `telephone` VARCHAR(24) NOT NULL DEFAULT '',
  `facebookname` VARCHAR(32) NOT NULL DEFAULT '',
  `skypename` VARCHAR(32) NOT NULL DEFAULT '',
  `creationDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `createdby` INT NOT NULL DEFAULT 0,
  `changeDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `changedby` INT NOT NULL DEFAULT 0,
  `deleteDate` DATETIME(6) NULL,
  `deletedby` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_users` (
  `ID` INT NOT NULL PRIMARY KEY,
  `deleted` TINYINT(1) NOT NULL DEFAULT 0,
  `firstname` VARCHAR(64) NOT NULL DEFAULT '',
  `lastname` VARCHAR(64) NOT NULL DEFAULT '',
  `title` VARCHAR(16) NOT NULL DEFAULT '',
  `displayname` VARCHAR(32) NOT NULL DEFAULT '',
  `email` VARCHAR(32) NOT NULL DEFAULT '',
  `telephone` VARCHAR(24) NOT NULL DEFAULT '',
  `password` VARCHAR(64) NOT NULL DEFAULT '',
  `creationDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `createdby` INT NOT NULL DEFAULT 0,
  `changeDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `changedby` INT NOT NULL DEFAULT 0,
  `deleteDate` DATETIME(6) NULL,
  `deletedby` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_userrights` (
  `userID` INT NOT NULL PRIMARY KEY,
  `deleted` TINYINT(1) NOT NULL DEFAULT 0,
  `readbookdata` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `editownbookdata` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `editallbookdata` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `editkeywords` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `editdatabase` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `creationDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `createdby` INT NOT NULL DEFAULT 0,
  `changeDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `changedby` INT NOT NULL DEFAULT 0,
  `deleteDate` DATETIME(6) NULL,
  `deletedby` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_rel_user_owner` (
  `ID` INT NOT NULL PRIMARY KEY,
  `userID` INT NOT NULL DEFAULT 0,
  `ownerID` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_books` (
  `ID` INT NOT NULL PRIMARY KEY,
  `deleted` TINYINT(1) NOT NULL DEFAULT 0,
  `contenttypeID` INT NOT NULL DEFAULT 0,
  `mediatypeID` INT NOT NULL DEFAULT 0,
  `categoryID` INT NOT NULL DEFAULT 0,
  `primarysource` TINYINT(1) NOT NULL DEFAULT 0,
  `title` VARCHAR(128) NOT NULL DEFAULT '',
  `subtitle` VARCHAR(128) NOT NULL DEFAULT '',
  `volume` VARCHAR(24) NOT NULL DEFAULT '',
  `authoriseditor` TINYINT(1) NOT NULL DEFAULT 0,
  `titlearticle` VARCHAR(128) NOT NULL DEFAULT '',
  `subtitlearticle` VARCHAR(128) NOT NULL DEFAULT '',
  `chapter` VARCHAR(64) NOT NULL DEFAULT '',
  `publisher` VARCHAR(64) NOT NULL DEFAULT '',
  `publishingplace` VARCHAR(64) NOT NULL DEFAULT '',
  `publishingyear` VARCHAR(16) NOT NULL DEFAULT '',
  `ISBN` VARCHAR(24) NOT NULL DEFAULT '',
  `pages` VARCHAR(24) NOT NULL DEFAULT '',
  `pagesarticle` VARCHAR(24) NOT NULL DEFAULT '',
  `websource` TINYINT(1) NOT NULL DEFAULT 0,
  `webURI` VARCHAR(256) NOT NULL DEFAULT '',
  `websitename` VARCHAR(128) NOT NULL DEFAULT '',
  `weblastquery` DATETIME(6) NOT NULL DEFAULT '0001-01-01 00:00:00',
  `comment` VARCHAR(256) NOT NULL DEFAULT '',
  `ownerID` INT NOT NULL DEFAULT 0,
  `location` VARCHAR(256) NOT NULL DEFAULT '',
  `islent` TINYINT(1) NOT NULL DEFAULT 0,
  `lentto` VARCHAR(64) NOT NULL DEFAULT '',
  `creationDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `createdby` INT NOT NULL DEFAULT 0,
  `changeDate` DATETIME(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6),
  `changedby` INT NOT NULL DEFAULT 0,
  `deleteDate` DATETIME(6) NULL,
  `deletedby` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_rel_book_author` (
  `ID` INT NOT NULL PRIMARY KEY,
  `bookID` INT NOT NULL DEFAULT 0,
  `authorID` INT NOT NULL DEFAULT 0,
  `authortype` INT NOT NULL DEFAULT 0,
  `position` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_rel_book_keyword` (
  `ID` INT NOT NULL PRIMARY KEY,
  `bookID` INT NOT NULL DEFAULT 0,
  `keywordID` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `lib_rel_book_language` (
  `ID` INT NOT NULL PRIMARY KEY,
  `bookID` INT NOT NULL DEFAULT 0,
  `languageID` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Grunddaten (Deutsch) und der erste Administrator: Anzeigename admin, Passwort ChangeMe
INSERT INTO `lib_configuration` (name, value) VALUES
  ('version', '0.9.0');
INSERT INTO `lib_applanguages` (ID, languageID, sortorder, name) VALUES
  (1, 'DE', 1, 'Deutsch');
INSERT INTO `lib_contenttypes` (ID, type) VALUES
  (1, 'Komplettes Buch'),
  (2, 'Artikel'),
  (3, 'Auszug');
INSERT INTO `lib_mediatypes` (ID, type) VALUES
  (0, 'unbekannt'),
  (1, 'Buch (gedruckt)'),
  (2, 'Kopie'),
  (3, 'PDF-Datei'),
  (4, 'Office-Dokument'),
  (5, 'Datenträger'),
  (6, 'E-Book (EPUB)'),
  (7, 'E-Book (MOBI)'),
  (8, 'E-Book (andere)');
INSERT INTO `lib_languages` (ID, sortorder, language) VALUES
  (0, 0, '- keine -'),
  (1, 1, 'Deutsch'),
  (2, 2, 'Englisch'),
  (3, 3, 'Französisch'),
  (4, 4, 'Spanisch'),
  (5, 5, 'Italienisch'),
  (6, 6, 'Latein');
INSERT INTO `lib_categories` (ID, category) VALUES
  (0, '- keine -'),
  (1, 'Sachbuch'),
  (2, 'Fachbuch'),
  (3, 'Roman'),
  (4, 'Erzählung'),
  (5, 'Lyrik'),
  (6, 'Biografie'),
  (7, 'Nachschlagewerk'),
  (8, 'Zeitschrift');
INSERT INTO `lib_translations` (ID, itemtypeID, itemID, languageID, notation) VALUES
  (1, 1, 1, 'DE', 'Komplettes Buch'),
  (2, 1, 2, 'DE', 'Artikel'),
  (3, 1, 3, 'DE', 'Auszug'),
  (4, 2, 0, 'DE', '- keine -'),
  (5, 2, 1, 'DE', 'Sachbuch'),
  (6, 2, 2, 'DE', 'Fachbuch'),
  (7, 2, 3, 'DE', 'Roman'),
  (8, 2, 4, 'DE', 'Erzählung'),
  (9, 2, 5, 'DE', 'Lyrik'),
  (10, 2, 6, 'DE', 'Biografie'),
  (11, 2, 7, 'DE', 'Nachschlagewerk'),
  (12, 2, 8, 'DE', 'Zeitschrift'),
  (13, 3, 0, 'DE', 'unbekannt'),
  (14, 3, 1, 'DE', 'Buch (gedruckt)'),
  (15, 3, 2, 'DE', 'Kopie'),
  (16, 3, 3, 'DE', 'PDF-Datei'),
  (17, 3, 4, 'DE', 'Office-Dokument'),
  (18, 3, 5, 'DE', 'Datenträger'),
  (19, 3, 6, 'DE', 'E-Book (EPUB)'),
  (20, 3, 7, 'DE', 'E-Book (MOBI)'),
  (21, 3, 8, 'DE', 'E-Book (andere)'),
  (22, 4, 0, 'DE', '- keine -'),
  (23, 4, 1, 'DE', 'Deutsch'),
  (24, 4, 2, 'DE', 'Englisch'),
  (25, 4, 3, 'DE', 'Französisch'),
  (26, 4, 4, 'DE', 'Spanisch'),
  (27, 4, 5, 'DE', 'Italienisch'),
  (28, 4, 6, 'DE', 'Latein');
INSERT INTO `lib_users` (ID, deleted, firstname, lastname, title, displayname, email, telephone, password) VALUES
  (1, 0, 'Bibliophil', 'Administrator', '', 'admin', 'admin@localhost', '', '$2b$10$25U35LnhJ7g/FlYwrtEQnujr8yqZWgBuwh3tE2XrXco8E3AQSejm.');
INSERT INTO `lib_userrights` (userID, deleted, readbookdata, editownbookdata, editallbookdata, editkeywords, editdatabase) VALUES
  (1, 0, 1, 1, 1, 1, 1);
INSERT INTO `lib_owners` (ID, deleted, firstname, lastname, title, email, telephone, facebookname, skypename) VALUES
  (1, 0, 'Bibliophil', 'Administrator', '', 'admin@localhost', '', '', '');
INSERT INTO `lib_rel_user_owner` (ID, userID, ownerID) VALUES
  (1, 1, 1);

