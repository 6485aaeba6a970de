<!-- The ELSTER program's fragment: ERiC's access creator and the controller of the direct way, the stand-ins beside it. -->
<fragment>
  <component id="Lannetra.Components.ElsterInterfaces.V2.IElsterAccessCreator" type="Lannetra.Components.ElsterAppAdaptor.EricAccessCreator, Lannetra.Components.ElsterAppAdaptor" />
  <component id="Lannetra.Components.ElsterInterfaces.V2.IElsterController" type="Lannetra.Components.ElsterAppAdaptor.ElsterController, Lannetra.Components.ElsterAppAdaptor" />
</fragment>
