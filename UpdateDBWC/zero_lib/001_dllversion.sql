/* Zero update: a WC database without DLLVERSION gets it at version 1, the one the update starts from. */
CREATE TABLE DLLVERSION (
  VERSION INTEGER,
  DATEUPDATE DATE
);
INSERT INTO DLLVERSION (VERSION, DATEUPDATE) VALUES (1, current_date);
