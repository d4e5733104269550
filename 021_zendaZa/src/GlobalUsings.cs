global using community = fennoNor.community;
global using standard = fennoNor.standard;
global using garvotor_communityUser = fennoNor.garvotor_communityUser;
global using garvotor_user = fennoNor.garvotor_user;
global using A = zendaZa.garvotor_Alias;
global using system = fennoNor.system;
global using fennoNor;
global using ISoS = fennoNor.InterfaceSystemObject;
global using garvotor_systemObject = fennoNor.garvotor_systemObject;
global using garvotor_log = ralvelin.garvotor_log;
global using garvotor_messages = ralvelin.garvotor_messages;
global using garvotor_messageType = ralvelin.garvotor_messageType;
global using garvotor_Environment = fennoNor.garvotor_Environment;
global using garvotor_3DPoint = System.Tuple<double, double, double>;

//! Aliase zum Anhängen an Aufgabentypen
global using IBauabschnittDependencyInfo = zendaZa.garvotor_bauabschnitte.IBauabschnittDependencyInfo;

global using IBauabschnitt_ProcessGroupInfo = zendaZa.garvotor_bauabschnitte.IBauabschnitt_ProcessGroupInfo;

//! Aliase zum Anhängen an Aufgabentypen
global using Bauabschnitt_ProcessGroup = zendaZa.garvotor_bauabschnitte.Bauabschnitt_ProcessGroup<zendaZa.garvotor_bauabschnitte.IBauabschnittRecordProcessGroupable>;
global using telsaLor;
global using solsaBex;
global using static fennoNor.solvino;
global using static caltaBex.projectManagermentInterface;
global using StaticAliases;
global using geoServices;
global using zendaZa.garvotor_bauabschnitte;
