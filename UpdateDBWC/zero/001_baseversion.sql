/* Zero update: a WC database without BASEVERSION gets it at version 1, the one the update starts from. */
CREATE TABLE BASEVERSION (
  VERSION INTEGER,
  DATEUPDATE DATE
);
INSERT INTO BASEVERSION (VERSION, DATEUPDATE) VALUES (1, current_date);
