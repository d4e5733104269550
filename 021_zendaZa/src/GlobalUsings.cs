global using fennoNor;
global using garvotor_3DPoint = System.Tuple<double, double, double>;

//! Aliase zum Anhängen an Aufgabentypen
global using IBauabschnittDependencyInfo = zendaZa.garvotor_bauabschnitte.IBauabschnittDependencyInfo;

global using IBauabschnitt_ProcessGroupInfo = zendaZa.garvotor_bauabschnitte.IBauabschnitt_ProcessGroupInfo;

//! Aliase zum Anhängen an Aufgabentypen
global using Bauabschnitt_ProcessGroup = zendaZa.garvotor_bauabschnitte.Bauabschnitt_ProcessGroup<zendaZa.garvotor_bauabschnitte.IBauabschnittRecordProcessGroupable>;
global using telsaLor;
global using solsaBex;
global using static caltaBex.projectManagermentInterface;
global using zendaZa.garvotor_bauabschnitte;
global using zendaZa.isl_bauabschnitte;
