-- Sample data for the SQL Server stand-in, small but showing every rule of the form.
-- Careers of grades T, L (two), M and D; career ISC has two plans.
INSERT INTO dbo.Carreras (clave_carrera, nombrecorto, clave_grado) VALUES
	('ISC', 'SISTEMAS', 'L'), ('IND', 'INDUSTRIAL', 'L'), ('MCC', 'MAESTRIA COMP', 'M'),
	('DCC', 'DOCTORADO COMP', 'D'), ('TSU', 'TECNICO REDES', 'T')
GO
INSERT INTO dbo.PlanesEstudios (clave_plan_estudios, clave_carrera) VALUES
	(2010, 'ISC'), (2018, 'ISC'), (2018, 'IND'), (2015, 'MCC'), (2016, 'DCC'), (2012, 'TSU')
GO
-- CALCULO DIFERENCIAL and CALCULO INTEGRAL share a word; 101 is in two plans and two careers.
INSERT INTO dbo.Materias (clave_materia, nombre) VALUES
	('101', 'Calculo Diferencial'), ('102', 'Calculo Integral'), ('201', 'Programacion'),
	('301', 'Redes de Computadoras'), ('401', 'Aprendizaje Automatico'), ('402', 'Seminario de Tesis')
GO
INSERT INTO dbo.MateriasxPlanEstudio (clave_materia, clave_carrera, clave_plan_estudios, clave_habitat) VALUES
	('101', 'ISC', 2010, 'CB01'), ('101', 'ISC', 2018, 'CB01'), ('101', 'IND', 2018, 'CB11'),
	('102', 'ISC', 2018, 'CB02'), ('201', 'ISC', 2018, 'IS05'), ('301', 'TSU', 2012, 'TR03'),
	('401', 'MCC', 2015, 'MC01'), ('402', 'DCC', 2016, 'DC09')
GO
INSERT INTO dbo.Profesores (rpe_profesor, nombre, apellido_paterno, apellido_materno) VALUES
	(1001, 'ANA', 'PEREZ', 'LOPEZ'), (1002, 'LUIS', 'GARCIA', 'RUIZ'),
	(1003, 'MARIA', 'TORRES', 'DIAZ'), (1004, 'JUAN', 'MORALES', 'SOTO')
GO
-- CALCULO DIFERENCIAL: PEREZ 3 times, GARCIA and TORRES twice each.
INSERT INTO dbo.ProfesoresMateriasHorario (rpe_profesor, clave_materia, clave_carrera, clave_plan_estudios) VALUES
	(1001, '101', 'ISC', 2010), (1001, '101', 'ISC', 2010), (1001, '101', 'ISC', 2018),
	(1002, '101', 'ISC', 2018), (1002, '101', 'IND', 2018), (1003, '101', 'IND', 2018), (1003, '101', 'IND', 2018),
	(1002, '102', 'ISC', 2018), (1004, '201', 'ISC', 2018), (1004, '201', 'ISC', 2018),
	(1004, '301', 'TSU', 2012), (1003, '401', 'MCC', 2015), (1001, '402', 'DCC', 2016)
GO
