-- The objects and columns FormListadoProfesores reads, for SQL Server.
CREATE TABLE dbo.Carreras(
	clave_carrera VARCHAR(10) NOT NULL PRIMARY KEY,
	nombrecorto VARCHAR(50) NOT NULL,
	clave_grado VARCHAR(1) NOT NULL
)
GO
CREATE TABLE dbo.PlanesEstudios(
	clave_plan_estudios INT NOT NULL,
	clave_carrera VARCHAR(10) NOT NULL REFERENCES dbo.Carreras(clave_carrera),
	PRIMARY KEY (clave_plan_estudios, clave_carrera)
)
GO
CREATE TABLE dbo.Materias(
	clave_materia VARCHAR(10) NOT NULL PRIMARY KEY,
	nombre VARCHAR(100) NOT NULL
)
GO
CREATE TABLE dbo.MateriasxPlanEstudio(
	clave_materia VARCHAR(10) NOT NULL REFERENCES dbo.Materias(clave_materia),
	clave_carrera VARCHAR(10) NOT NULL,
	clave_plan_estudios INT NOT NULL,
	clave_habitat VARCHAR(10) NOT NULL,
	PRIMARY KEY (clave_materia, clave_carrera, clave_plan_estudios),
	FOREIGN KEY (clave_plan_estudios, clave_carrera) REFERENCES dbo.PlanesEstudios(clave_plan_estudios, clave_carrera)
)
GO
CREATE TABLE dbo.Profesores(
	rpe_profesor INT NOT NULL PRIMARY KEY,
	nombre VARCHAR(50) NOT NULL,
	apellido_paterno VARCHAR(50) NOT NULL,
	apellido_materno VARCHAR(50) NOT NULL
)
GO
-- A row for each group a professor taught.
CREATE TABLE dbo.ProfesoresMateriasHorario(
	rpe_profesor INT NOT NULL REFERENCES dbo.Profesores(rpe_profesor),
	clave_materia VARCHAR(10) NOT NULL REFERENCES dbo.Materias(clave_materia),
	clave_carrera VARCHAR(10) NOT NULL REFERENCES dbo.Carreras(clave_carrera),
	clave_plan_estudios INT NOT NULL
)
GO
CREATE VIEW dbo.Materias_ImpartidasPorProfesor AS
	SELECT dbo.ProfesoresMateriasHorario.rpe_profesor, dbo.ProfesoresMateriasHorario.clave_materia,
		dbo.ProfesoresMateriasHorario.clave_carrera AS clave_carrera_materia,
		dbo.ProfesoresMateriasHorario.clave_plan_estudios, dbo.Carreras.clave_grado
	FROM dbo.ProfesoresMateriasHorario INNER JOIN dbo.Carreras ON dbo.ProfesoresMateriasHorario.clave_carrera = dbo.Carreras.clave_carrera
GO
